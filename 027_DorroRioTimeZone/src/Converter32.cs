/*
 * Converts instants between UTC and the local clock of the zone tagged "32"/"Africa/Asmara" using
 * hard-coded tick thresholds, and exposes the same switch points as lazily built UTC and local
 * threshold tables. UtcToLocal tests UTC ticks against four switch instants and LocalToUtc tests
 * against the matching local bounds. GetNextDSTChange returns the next UTC switch, first passing
 * any non-UTC input through LocalToUtc. The tables hold the same points as seconds, a fixed
 * 58064688000 below the method ticks divided by 10,000,000 (60825850364 − 2761162364 =
 * 58064688000). Each table and the ThresholdInfo object is cached per instance behind its own
 * lock, and warning 1591 is switched off until the file's end.
 */
#pragma warning disable 1591

namespace DorroRio.TimeZone
{

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    #region TimeZone Converter

    /// <summary>
    /// The attribute repeats the id and name returned by the two properties below, and
    /// EditorBrowsable Never hides the class from IntelliSense.
    /// </summary>
    [TimeZone("32", "Africa/Asmara")]
    [EditorBrowsable( EditorBrowsableState.Never )]
    internal sealed class Converter32 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        public string TimeZoneId
        { get { return "32"; } }

        public string TimeZoneName
        { get { return "Africa/Asmara"; } }

        /// <summary>
        /// The offset comes from the first threshold the UTC ticks fall below, so each threshold is
        /// the first instant of the next offset. At 10,000,000 ticks per second, 88360000000 ticks
        /// is the 8836-second offset in the tables. The input Kind is not checked, and results are
        /// Kind Unspecified.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
			long ticks = utc.Ticks;
			if (ticks < 608258503640000000) {
				return new DateTime(ticks+88360000000, DateTimeKind.Unspecified);
			}
			if (ticks < 608732820000000000) {
				return new DateTime(ticks+108000000000, DateTimeKind.Unspecified);
			}
			// After 608732820000000000 the offset drops from 10800 s to 9000 s, so local times
			// from 608732910000000000 up to 608732928000000000 come out twice, once on each side
			// of that threshold.
			if (ticks < 611888166000000000) {
				return new DateTime(ticks+90000000000, DateTimeKind.Unspecified);
			}
			if (ticks < 618199677000000000) {
				return new DateTime(ticks+99000000000, DateTimeKind.Unspecified);
			}
			return new DateTime(ticks+108000000000, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Each local bound is its UTC threshold plus the offset that starts there
		/// (608258503640000000 + 10800 s = 608258611640000000). A local time inside a forward jump,
		/// such as 1000 s below that bound, still takes the older offset. Results are Kind Utc.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
			long ticks = local.Ticks;
			if (ticks < 608258611640000000) {
				// Only this branch clamps at tick 0, because subtracting 8836 s from a local time
				// that close to DateTime.MinValue would go negative and make the DateTime
				// constructor throw.
				return new DateTime(Math.Max(ticks-88360000000, 0L), DateTimeKind.Utc);
			}
			if (ticks < 608732910000000000) {
				return new DateTime(ticks-108000000000, DateTimeKind.Utc);
			}
			// These two branches split the repeated half hour at 608732910000000000. Both subtract
			// 10800 s, so every local time in it maps to the earlier of its two UTC instants.
			if (ticks < 608732928000000000) {
				return new DateTime(ticks-108000000000, DateTimeKind.Utc);
			}
			// The later bounds follow the same rule: 611888166000000000 + 9900 s and
			// 618199677000000000 + 10800 s.
			if (ticks < 611888265000000000) {
				return new DateTime(ticks-90000000000, DateTimeKind.Utc);
			}
			if (ticks < 618199785000000000) {
				return new DateTime(ticks-99000000000, DateTimeKind.Utc);
			}
			return new DateTime(ticks-108000000000, DateTimeKind.Utc);
		}

        /// <summary>
        /// Any Kind other than Utc, Local included, is read as this zone's clock and converted by
        /// LocalToUtc. The result is the first switch strictly after the input, so an input equal
        /// to a switch yields the following one.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ( ( ITimeConverter )this ).LocalToUtc( current );
            }

            long ticks = current.Ticks;
			if ( ticks < 608258503640000000 ) { return new DateTime( 608258503640000000, DateTimeKind.Utc ); }
			if ( ticks < 608732820000000000 ) { return new DateTime( 608732820000000000, DateTimeKind.Utc ); }
			if ( ticks < 611888166000000000 ) { return new DateTime( 611888166000000000, DateTimeKind.Utc ); }
			if ( ticks < 618199677000000000 ) { return new DateTime( 618199677000000000, DateTimeKind.Utc ); }
            // Inputs at or after the last switch all get this fixed instant, which is the
            // 6216814800 entry of the UTC table (64281502800 − 58064688000).
            return new DateTime( 642815028000000000, DateTimeKind.Utc );
		}

        private readonly object _lockUtcObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Built on first call with double-checked locking. The unlocked null test lets later calls
        /// skip the lock, and the test inside the lock keeps two racing first callers from both
        /// storing a list.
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
        /// Entries are in ascending order, and each pairs an offset in seconds with the UTC second
        /// at which UtcToLocal stops using it. The sequence is 8836 s, 10800 s, 9000 s, 9900 s,
        /// then 10800 s up to the final instant GetNextDSTChange returns.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();

            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 8836, "LMT" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 2761162364, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 10800, "EAT-3" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 2808594000, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 9000, "BEAT-2H" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 3124128600, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 9900, "BEAUT-2T" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 3755279700, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 10800, "EAT-3" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 6216814800, offsets );
                thresholdList.Add( threshold );
            }

            // Callers get a read-only wrapper, so they cannot add or remove entries through the
            // interface.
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
        /// Each local value is its UTC counterpart plus the offset that follows it, for example
        /// 2761162364 + 10800 = 2761173164. These are the same bounds that LocalToUtc tests.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();

            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 8836, "LMT" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 2761173164, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 10800, "EAT-3" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 2808603000, offsets );
                thresholdList.Add( threshold );
            }
            {
                // This entry lists both offsets because local seconds 2808603000 up to 2808604800
                // occur under 10800 s and again under 9000 s, which is why the entry before it
                // ends at 2808603000.
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 10800, "EAT-3" ) );
                offsets.Add( new TimeZoneOffset( 9000, "BEAT-2H" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 2808604800, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 9000, "BEAT-2H" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 3124138500, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 9900, "BEAUT-2T" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 3755290500, offsets );
                thresholdList.Add( threshold );
            }
            {
                List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
                offsets.Add( new TimeZoneOffset( 10800, "EAT-3" ) );
                ITimeZoneThreshold threshold = new TimeZoneThreshold( 6216825600, offsets );
                thresholdList.Add( threshold );
            }

            return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>( thresholdList );
        }

        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Created once per instance from this converter, using the same double-checked locking as
        /// the threshold lists but with its own lock object.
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
