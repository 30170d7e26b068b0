using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	/// <summary>Converts between GMT and Asia/Kathmandu</summary>
	internal sealed class Converter123 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>The time zone identifier (e.g. "416")</summary>
		public string TimeZoneId { get { return "123"; } }
		/// <summary>The time zone name (e.g. "America/New_York")</summary>
		public string TimeZoneName { get { return "Asia/Kathmandu"; } }

		/// <summary>
		/// Converts a UTC DateTime (e.g. retrieved from DB) to a Local DateTime.
		/// The value of the returned DateTime is not necessarily the same as the input.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			#region Calculations
			// The starting offset is 18000000 + 2476000 ms, which is 20476 s, matching the LMT
			// entry. The three bands must stay in ascending order.
			long utcLong = utc.Ticks;
			if (utcLong < 605576531240000000L) return new DateTime(utcLong + (+18000000L + 2476000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
			if (utcLong < 626404986000000000L) return new DateTime(utcLong + (+18000000L + 1800000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
			// Every input from the last bound onwards gets 5 h 45 min, which is 20700 s, the
			// NPT-5T offset.
			return new DateTime(utcLong + (+18000000L + 2700000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
			#endregion DST Calculations
		}

		/// <summary>
		/// Converts a Local DateTime (e.g. retrieved from UI) to UTC DateTime.
		/// The value of the returned DateTime is not necessarily the same as the input.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			#region Calculations
			// Each local bound is the UTC bound plus the offset after the change. For example,
			// 605576729240000000 - 605576531240000000 is 198000000000 ticks, which is 19800 s.
			long localLong = local.Ticks;
			// Going from 20476 s to 19800 s repeats 676 s of local time. Those times fall in this
			// first band and use the earlier LMT offset.
			if (localLong < 605576729240000000L) return new DateTime(Math.Max(localLong - (+18000000L + 2476000L) * TimeSpan.TicksPerMillisecond, 0L), DateTimeKind.Utc);
			// Going from 19800 s to 20700 s skips 900 s of local time. Those skipped times are
			// still converted here, with the earlier 19800 s offset.
			if (localLong < 626405193000000000L) return new DateTime(localLong - (+18000000L + 1800000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			return new DateTime(localLong - (+18000000L + 2700000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			#endregion DST Calculations
		}

		/// <summary>
		/// Returns the next DST change event (UTC) for this time zone
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Any Kind other than Utc is treated as local and converted first, because the bounds
			// below are UTC ticks.
			if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);

			#region Calculations
			long currentLong = current.Ticks;
			// An input exactly on a bound moves on to the following change.
			if (currentLong < 605576531240000000L) return new DateTime(605576531240000000L, DateTimeKind.Utc);
			if (currentLong < 626404986000000000L) return new DateTime(626404986000000000L, DateTimeKind.Utc);
			// There is no change after the last bound, so this fixed far UTC value is returned.
			return new DateTime(642814929000000000L, DateTimeKind.Utc);
			#endregion DST Calculations
		}

		#region ITimeZoneThresholdInfoProvider
		private readonly object _lockUtcObj = new object(); // Lock object used to prevent race conditions
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// This is double-checked locking. It builds the list at most once, and readers after
			// that skip the lock.
			if(_utcThresholds == null) { lock(_lockUtcObj) {
			if(_utcThresholds == null) _utcThresholds = InitializeUtcThresholds(); }}
			return _utcThresholds;
		}
		/// <summary>
		/// The entries are ascending, and their offsets in seconds match the three bands in
		/// UtcToLocal.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var result = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(20476, "LMT"));
			threshold = new TimeZoneThreshold(2492965124L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
			threshold = new TimeZoneThreshold(4575810600L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(20700, "NPT-5T"));
			threshold = new TimeZoneThreshold(6216804900L, offsets);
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
		/// These thresholds are on the local-time scale. Unlike the Karachi list, no entry here
		/// carries two offsets.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var result = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(20476, "LMT"));
			threshold = new TimeZoneThreshold(2492984924L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
			threshold = new TimeZoneThreshold(4575831300L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(20700, "NPT-5T"));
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
				// This is created at most once per instance, under its own lock, and it reads this
				// instance's threshold lists.
				if(_infoObj == null) { lock(_lockInfoObj) { if(_infoObj == null) _infoObj = new TimeZoneThresholdInfo(this); }}
				return _infoObj;
			}
		}
		#endregion ITimeZoneThresholdInfoProvider
	}
}
