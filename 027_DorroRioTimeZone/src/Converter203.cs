using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// Internal class that contains all methods and data for converting times to / from UTC for
	/// Pacific/Guam time zone (TZ ID 203).
	/// </summary>
	internal sealed class Converter203 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// ID of this time zone, exactly as it is in TIME_ZONE.xml.
		/// </summary>
		public string TimeZoneId
		{
			get { return "203"; }
		}

		/// <summary>
		/// Time zone name.
		/// </summary>
		public string TimeZoneName
		{
			get { return "Pacific/Guam"; }
		}

		/// <summary>
		/// Convert a UTC time to local (ie Pacific/Guam) time.  UTC time is assumed to be in the Gregorian calendar.
		/// </summary>
		/// <param name="utc">UTC time to be converted.</param>
		/// <returns>Local time.</returns>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			long ticks = utc.Ticks;
			// Ticks are 100 ns, so 516600000000 ticks is 51660 s (−14:21) and 347400000000 is
			// 34740 s (+9:39). Each bound is a UTC instant where the offset changes; branches must
			// stay in ascending order because the first match wins.
			if (ticks < 581909700600000000L) { return new DateTime(Math.Max(ticks - 516600000000L, 0L), DateTimeKind.Unspecified); }
			if (ticks < 599581092600000000L) { return new DateTime(ticks + 347400000000L, DateTimeKind.Unspecified); }
			// 360000000000 ticks is 36000 s, a +10:00 offset that applies to every instant from
			// the last bound onward.
			return new DateTime(ticks + 360000000000L, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Convert a local (ie Pacific/Guam) time to UTC.  UTC time will be returned in the Gregorian calendar.
		/// </summary>
		/// <param name="local">Local time to be converted.</param>
		/// <returns>UTC time.</returns>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			long ticks = local.Ticks;
			// Each local bound equals the UTC bound plus the offset that starts there:
			// 581909700600000000 + 347400000000 = 581910048000000000. The jump from −14:21 to
			// +9:39 skips 24 local hours, and local times in that gap still take the old offset.
			if (ticks < 581910048000000000L) { return new DateTime(ticks + 516600000000L, DateTimeKind.Utc); }
			// 599581092600000000 + 360000000000 gives this bound. The 21 local minutes skipped
			// when +9:39 became +10:00 still use the +9:39 offset.
			if (ticks < 599581452600000000L) { return new DateTime(ticks - 347400000000L, DateTimeKind.Utc); }
			return new DateTime(ticks - 360000000000L, DateTimeKind.Utc);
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
			// A Local or Unspecified input is first treated as Guam local time and moved to UTC,
			// so both kinds compare against the same UTC bounds.
			if (current.Kind != DateTimeKind.Utc)
			{ current = ((ITimeConverter) this).LocalToUtc(current); }
			long ticks = current.Ticks;
			// The result is the first UTC bound strictly after the input. An input exactly on a
			// bound returns the following one.
			if (ticks < 581909700600000000L) { return new DateTime(581909700600000000L, DateTimeKind.Utc); }
			if (ticks < 599581092600000000L) { return new DateTime(599581092600000000L, DateTimeKind.Utc); }
			// Past the last offset change this fixed value is returned for every later input, even
			// when the input lies after it.
			return new DateTime(642814776000000000L, DateTimeKind.Utc);
		}

		/// <summary>
		/// Gets a collection of time zone "thresholds" that describe UTC time intervals, and the offset associated with each.
		/// </summary>
		/// <returns>A collection of thresholds.</returns>
		IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// Built on first call under the lock, with the second null check keeping concurrent
			// first callers from building it twice. Later calls return the same read-only
			// instance.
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
		/// Thresholds are in seconds and in ascending order, each paired with the offset in effect
		/// before it; these are the same offsets used as ticks in UtcToLocal.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var thresholds = new List<DorroRio.ITimeZoneThreshold>();
			List<DorroRio.ITimeZoneOffset> offsets;
			DorroRio.ITimeZoneThreshold threshold;

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( -51660, "LMT" ) );
			threshold = new TimeZoneThreshold( 126282060, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 34740, "LMT" ) );
			threshold = new TimeZoneThreshold( 1893421260, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 36000, "GST-10" ) );
			threshold = new TimeZoneThreshold( 5048402400, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 36000, "ChST-10" ) );
			threshold = new TimeZoneThreshold( 6216789600, offsets );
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
			// Each local threshold is the UTC one plus the next period's offset, e.g. 126282060 +
			// 34740 = 126316800 and 1893421260 + 36000 = 1893457260.
			var thresholds = new List<DorroRio.ITimeZoneThreshold>();
			List<DorroRio.ITimeZoneOffset> offsets;
			DorroRio.ITimeZoneThreshold threshold;

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( -51660, "LMT" ) );
			threshold = new TimeZoneThreshold( 126316800, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 34740, "LMT" ) );
			threshold = new TimeZoneThreshold( 1893457260, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 36000, "GST-10" ) );
			threshold = new TimeZoneThreshold( 5048438400, offsets );
			thresholds.Add( threshold );

			offsets = new List<DorroRio.ITimeZoneOffset>();
			offsets.Add ( new TimeZoneOffset( 36000, "ChST-10" ) );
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
						// The info object is created from this converter once and then shared by
						// every caller.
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
