using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// Internal class that contains all methods and data for converting times to / from UTC for
	/// Africa/Johannesburg time zone (TZ ID 1).
	/// </summary>
	internal sealed class Converter1 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// ID of this time zone, exactly as it is in TIME_ZONE.xml.
		/// </summary>
		public string TimeZoneId
		{
			get { return "1"; }
		}

		/// <summary>
		/// Time zone name.
		/// </summary>
		public string TimeZoneName
		{
			get { return "Africa/Johannesburg"; }
		}

		/// <summary>
		/// Convert a UTC time to local (ie Africa/Johannesburg) time.  UTC time is assumed to be in the Gregorian calendar.
		/// </summary>
		/// <param name="utc">UTC time to be converted.</param>
		/// <returns>Local time.</returns>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			long ticks = utc.Ticks;
			// 67200000000 ticks is 6720 s (+1:52), 54000000000 is 5400 s (+1:30), 72000000000 is
			// +2:00 and 108000000000 is +3:00. The +3:00 ranges are the two periods named SAST-3
			// in the thresholds.
			if (ticks < 596774236800000000L) { return new DateTime(ticks + 67200000000L, DateTimeKind.Unspecified); }
			if (ticks < 600263082000000000L) { return new DateTime(ticks + 54000000000L, DateTimeKind.Unspecified); }
			if (ticks < 612746208000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
			if (ticks < 612903420000000000L) { return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified); }
			if (ticks < 613060704000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
			if (ticks < 613217916000000000L) { return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified); }
			// Every instant after the second +3:00 period ends uses +2:00.
			return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Convert a local (ie Africa/Johannesburg) time to UTC.  UTC time will be returned in the Gregorian calendar.
		/// </summary>
		/// <param name="local">Local time to be converted.</param>
		/// <returns>UTC time.</returns>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			long ticks = local.Ticks;
			// Local bounds are UTC bounds plus the offset that begins there: 596774236800000000 +
			// 54000000000 = 596774290800000000. In the skipped local gaps the earlier offset still
			// applies.
			if (ticks < 596774290800000000L) { return new DateTime(Math.Max(ticks - 67200000000L, 0L), DateTimeKind.Utc); }
			if (ticks < 600263154000000000L) { return new DateTime(ticks - 54000000000L, DateTimeKind.Utc); }
			// 612746208000000000 + 108000000000 gives this bound. The local hour skipped when
			// +2:00 became +3:00 converts with −2:00.
			if (ticks < 612746316000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
			// The step back from +3:00 to +2:00 repeats one local hour. This branch covers times
			// before the repeat.
			if (ticks < 612903492000000000L) { return new DateTime(ticks - 108000000000L, DateTimeKind.Utc); }
			// 612903492000000000 to 612903528000000000 is the repeated hour (36000000000 ticks).
			// It is mapped with +3:00, giving the earlier of the two UTC instants, and the branch
			// must stay ahead of the +2:00 one below.
			if (ticks < 612903528000000000L) { return new DateTime(ticks - 108000000000L, DateTimeKind.Utc); }
			if (ticks < 613060812000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
			// Same layout as the first +3:00 period: the plain range comes first, then the
			// repeated hour, both mapped with +3:00.
			if (ticks < 613217988000000000L) { return new DateTime(ticks - 108000000000L, DateTimeKind.Utc); }
			if (ticks < 613218024000000000L) { return new DateTime(ticks - 108000000000L, DateTimeKind.Utc); }
			return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
		}

		/// <summary>
		/// Gets the next DST (daylight savings time) change in UTC.
		/// If the current date is after the last DST change (ie, if we've moved into permanent standard time), then
		/// the very last threshold is returned.  Either local or UTC DateTime should be supplied.
		/// </summary>
		/// <param name="current">Date and time from which to find the next change.</param>
		/// <returns>The UTC date and time of the next change.</returns>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// A Local or Unspecified input is read as Johannesburg local time and moved to UTC
			// first. An input inside a repeated hour resolves to the +3:00 instant.
			if (current.Kind != DateTimeKind.Utc)
			{ current = ((ITimeConverter) this).LocalToUtc(current); }
			long ticks = current.Ticks;
			if (ticks < 596774236800000000L) { return new DateTime(596774236800000000L, DateTimeKind.Utc); }
			if (ticks < 600263082000000000L) { return new DateTime(600263082000000000L, DateTimeKind.Utc); }
			if (ticks < 612746208000000000L) { return new DateTime(612746208000000000L, DateTimeKind.Utc); }
			if (ticks < 612903420000000000L) { return new DateTime(612903420000000000L, DateTimeKind.Utc); }
			if (ticks < 613060704000000000L) { return new DateTime(613060704000000000L, DateTimeKind.Utc); }
			if (ticks < 613217916000000000L) { return new DateTime(613217916000000000L, DateTimeKind.Utc); }
			// Past the last offset change this fixed value is returned whatever the input.
			return new DateTime(642815064000000000L, DateTimeKind.Utc);
		}

		/// <summary>
		/// Gets a collection of time zone "thresholds" that describe UTC time intervals, and the offset associated with each.
		/// </summary>
		/// <returns>A collection of thresholds.</returns>
		IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// Built once under the lock, with a recheck inside it, so concurrent first callers
			// share one list.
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
		/// UTC thresholds in seconds, ascending, each carrying the single offset in force up to it.
		/// The table has one fewer entry than the local one, which adds the repeated hours.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var thresholds = new List<DorroRio.ITimeZoneThreshold>();
			List<DorroRio.ITimeZoneOffset> offsets;
			DorroRio.ITimeZoneThreshold threshold;

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 6720, "LMT" ) );
			threshold = new TimeZoneThreshold( 1612735680, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 5400, "SAST-1H" ) );
			threshold = new TimeZoneThreshold( 1961620200, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 7200, "SAST" ) );
			threshold = new TimeZoneThreshold( 3209932800, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 10800, "SAST-3" ) );
			threshold = new TimeZoneThreshold( 3225654000, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 7200, "SAST" ) );
			threshold = new TimeZoneThreshold( 3241382400, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 10800, "SAST-3" ) );
			threshold = new TimeZoneThreshold( 3257103600, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 7200, "SAST" ) );
			threshold = new TimeZoneThreshold( 6216818400, offsets );
			thresholds.Add( threshold );

			return new ReadOnlyCollection<DorroRio.ITimeZoneThreshold>( thresholds );
		}

		/// <summary>
		/// Gets a collection of time zone "thresholds" that describe local time intervals, and the offset associated with each.
		/// </summary>
		/// <returns>A collection of thresholds.</returns>
		IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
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

		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var thresholds = new List<DorroRio.ITimeZoneThreshold>();
			List<DorroRio.ITimeZoneOffset> offsets;
			DorroRio.ITimeZoneThreshold threshold;

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 6720, "LMT" ) );
			// Local threshold = UTC threshold + next period's offset, e.g. 1612735680 + 5400 =
			// 1612741080 and 3209932800 + 10800 = 3209943600.
			threshold = new TimeZoneThreshold( 1612741080, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 5400, "SAST-1H" ) );
			threshold = new TimeZoneThreshold( 1961627400, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 7200, "SAST" ) );
			threshold = new TimeZoneThreshold( 3209943600, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 10800, "SAST-3" ) );
			threshold = new TimeZoneThreshold( 3225661200, offsets );
			thresholds.Add( threshold );

			// These two offsets cover the repeated local hour 3225661200 to 3225664800 (3600 s).
			// Both +3:00 and +2:00 fit those times, and +3:00 is listed first.
			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 10800, "SAST-3" ) );
			offsets.Add ( new TimeZoneOffset( 7200, "SAST" ) );
			threshold = new TimeZoneThreshold( 3225664800, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 7200, "SAST" ) );
			threshold = new TimeZoneThreshold( 3241393200, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 10800, "SAST-3" ) );
			threshold = new TimeZoneThreshold( 3257110800, offsets );
			thresholds.Add( threshold );

			// The second repeated hour, 3257110800 to 3257114400, likewise lists both offsets.
			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 10800, "SAST-3" ) );
			offsets.Add ( new TimeZoneOffset( 7200, "SAST" ) );
			threshold = new TimeZoneThreshold( 3257114400, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 7200, "SAST" ) );
			threshold = new TimeZoneThreshold( 6216825600, offsets );
			thresholds.Add( threshold );

			return new ReadOnlyCollection<DorroRio.ITimeZoneThreshold> ( thresholds );
		}

		/// <summary>
		/// Gets the time zone threshold info object, which is a strongly-typed wrapper for UTC and local thresholds
		/// (the same thresholds which are available via the GetUtcThresholds and GetLocalThresholds methods).
		/// This object is not designed to be immutable, however data from this object (except Guid and UpdateTime) should not be updated.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				if (_infoObj == null)
				{
					lock (_lockInfoObj)
					{
						// Created once from this converter and returned to every later caller.
						if (_infoObj == null)
						{ _infoObj = new TimeZoneThresholdInfo(this); }
					}
				}
				return _infoObj;
			}
		}

		private IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
		private readonly object _lockUtcObj = new object();
		private IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
		private readonly object _lockLocalObj = new object();
		private TimeZoneThresholdInfo _infoObj;
		private readonly object _lockInfoObj = new object();
	}
}
