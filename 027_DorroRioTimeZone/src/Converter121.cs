using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	/// <summary>Converts between GMT and Asia/Kabul</summary>
	internal sealed class Converter121 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>The time zone identifier (e.g. "416")</summary>
		public string TimeZoneId { get { return "121"; } }
		/// <summary>The time zone name (e.g. "America/New_York")</summary>
		public string TimeZoneName { get { return "Asia/Kabul"; } }

		/// <summary>
		/// Converts a UTC DateTime (e.g. retrieved from DB) to a Local DateTime.
		/// The value of the returned DateTime is not necessarily the same as the input.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			#region Calculations
			// Each band adds a fixed offset in milliseconds, times 10000 to get ticks. For
			// example, (14400000 + 2208000) ms is 16608 s, which matches the LMT entry of 16608 in
			// the threshold lists.
			long utcLong = utc.Ticks;
			// The bands must stay in ascending order because the first bound the input is below
			// wins. The result is Unspecified because it is wall-clock time, not UTC.
			if (utcLong < 596110585920000000L) return new DateTime(utcLong + (+14400000L + 2208000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
			if (utcLong < 613466640000000000L) return new DateTime(utcLong + (+14400000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
			// Every input from the last bound onwards gets 4 h 30 min (16200 s). Large inputs near
			// DateTime.MaxValue can push past the tick range and throw.
			return new DateTime(utcLong + (+14400000L + 1800000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
			#endregion DST Calculations
		}

		/// <summary>
		/// Converts a Local DateTime (e.g. retrieved from UI) to UTC DateTime.
		/// The value of the returned DateTime is not necessarily the same as the input.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			#region Calculations
			// Each local bound is the UTC bound plus the offset in force after the change. For
			// example, 596110729920000000 - 596110585920000000 is 144000000000 ticks, which is
			// 14400 s, the AFT-4 offset.
			long localLong = local.Ticks;
			// Local times skipped by a forward change still fall in the earlier band, so they are
			// converted with the offset from before the change.
			if (localLong < 596110729920000000L) return new DateTime(Math.Max(localLong - (+14400000L + 2208000L) * TimeSpan.TicksPerMillisecond, 0L), DateTimeKind.Utc);
			if (localLong < 613466802000000000L) return new DateTime(localLong - (+14400000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			return new DateTime(localLong - (+14400000L + 1800000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			#endregion DST Calculations
		}

		/// <summary>
		/// Returns the next DST change event (UTC) for this time zone
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Any Kind other than Utc, including Unspecified, is treated as local wall time and
			// converted first. The result must be UTC before it is compared with the UTC bounds
			// below.
			if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);

			#region Calculations
			long currentLong = current.Ticks;
			// The answer is the UTC bound of the band that holds current. An input exactly on a
			// bound gets the following change, not itself.
			if (currentLong < 596110585920000000L) return new DateTime(596110585920000000L, DateTimeKind.Utc);
			if (currentLong < 613466640000000000L) return new DateTime(613466640000000000L, DateTimeKind.Utc);
			// There is no later change in this table, so this fixed far UTC value is returned for
			// every input past the last bound.
			return new DateTime(642814974000000000L, DateTimeKind.Utc);
			#endregion DST Calculations
		}

		#region ITimeZoneThresholdInfoProvider
		private readonly object _lockUtcObj = new object(); // Lock object used to prevent race conditions
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// This is double-checked lazy creation. The outer test skips the lock once the list is
			// set, and the inner test stops two threads that both passed the outer test from
			// building it twice.
			if(_utcThresholds == null) { lock(_lockUtcObj) {
			if(_utcThresholds == null) _utcThresholds = InitializeUtcThresholds(); }}
			return _utcThresholds;
		}
		/// <summary>
		/// The entries are in ascending threshold order and pair each threshold with the offset in
		/// seconds and the abbreviation. Their offsets match the ones used in UtcToLocal.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var result = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(16608, "LMT"));
			threshold = new TimeZoneThreshold(1546370592L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "AFT-4"));
			threshold = new TimeZoneThreshold(3281976000L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(16200, "AFT-4H"));
			threshold = new TimeZoneThreshold(6216809400L, offsets);
			result.Add(threshold);

			return new ReadOnlyCollection<ITimeZoneThreshold>(result);
		}

		private readonly object _lockLocalObj = new object(); // Lock object used to prevent race conditions
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			if(_localThresholds == null) { lock(_lockLocalObj) {
			if(_localThresholds == null) _localThresholds = InitializeLocalThresholds(); }}
			return _localThresholds;
		}
		/// <summary>
		/// This holds the same offsets as the UTC list, but with thresholds on the local-time
		/// scale.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var result = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(16608, "LMT"));
			threshold = new TimeZoneThreshold(1546384992L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(14400, "AFT-4"));
			threshold = new TimeZoneThreshold(3281992200L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(16200, "AFT-4H"));
			threshold = new TimeZoneThreshold(6216825600L, offsets);
			result.Add(threshold);

			return new ReadOnlyCollection<ITimeZoneThreshold>(result);
		}

		private readonly object _lockInfoObj = new object(); // Lock object used to prevent race conditions
		private TimeZoneThresholdInfo _infoObj;
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				// This is created at most once per instance and is passed this instance, so it can
				// read the threshold lists above.
				if(_infoObj == null) { lock(_lockInfoObj) { if(_infoObj == null) _infoObj = new TimeZoneThresholdInfo(this); }}
				return _infoObj;
			}
		}
		#endregion ITimeZoneThresholdInfoProvider
	}
}
