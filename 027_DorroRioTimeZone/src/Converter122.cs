/*
 * Maps instants between UTC and the Asia/Karachi wall clock by comparing raw DateTime ticks
 * against hard-coded boundaries, where each range carries one fixed offset from UTC. UtcToLocal
 * and GetNextDSTChange test against UTC boundaries. LocalToUtc tests against the same boundaries
 * shifted into wall-clock ticks, so both directions agree outside gaps and repeated hours.
 * GetNextDSTChange first routes any non-UTC input through LocalToUtc. The same history is also
 * exposed as two lists cached on first use, one of UTC and one of local thresholds in seconds,
 * plus a cached TimeZoneThresholdInfo built from this converter.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	/// <summary>Converts between GMT and Asia/Karachi</summary>
	internal sealed class Converter122 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>The time zone identifier (e.g. "416")</summary>
		public string TimeZoneId { get { return "122"; } }
		/// <summary>The time zone name (e.g. "America/New_York")</summary>
		public string TimeZoneName { get { return "Asia/Karachi"; } }

		/// <summary>
		/// Converts a UTC DateTime (e.g. retrieved from DB) to a Local DateTime.
		/// The value of the returned DateTime is not necessarily the same as the input.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			#region Calculations
			// Only the ticks are read, so the input's Kind is ignored and the result is always
			// Unspecified. A value within six and a half hours of DateTime.MaxValue pushes the
			// constructor past its range, and it throws ArgumentOutOfRangeException.
			long utcLong = utc.Ticks;
			// This first test splits the ranges in two so later instants need only two
			// comparisons. Each branch then takes the first boundary the value lies below, so
			// boundaries must stay in ascending order.
			if (utcLong < 633753324000000000L)
			{
				// Each offset is a base of five hours (18,000,000 ms) plus an adjustment in
				// milliseconds, scaled by TicksPerMillisecond. Here 18,000,000 − 1,908,000 =
				// 16,092,000 ms, which is 4:28:12, the same 16092 s as the first threshold entry.
				if (utcLong < 601474303080000000L) return new DateTime(utcLong + (+18000000L - 1908000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
				// Each boundary is a UTC threshold value plus 58,064,688,000 seconds, times
				// 10,000,000 ticks. For example, 3208271400 + 58064688000 = 61272959400 s, which
				// gives 612729594000000000.
				if (utcLong < 612729594000000000L) return new DateTime(utcLong + (+18000000L + 1800000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
				if (utcLong < 613714518000000000L) return new DateTime(utcLong + (+18000000L + 5400000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
				if (utcLong < 615594618000000000L) return new DateTime(utcLong + (+18000000L + 1800000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
				if (utcLong < 621743724000000000L) return new DateTime(utcLong + (+18000000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
				if (utcLong < 631537164600000000L) return new DateTime(utcLong + (+18000000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
				if (utcLong < 631694376600000000L) return new DateTime(utcLong + (+18000000L + 3600000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
				// Example: utc ticks of 633000000000000000 are at or above 631694376600000000 and
				// below 633478572000000000. This line adds 18,000,000 × 10,000 = 180,000,000,000
				// ticks, giving local 633000180000000000.
				if (utcLong < 633478572000000000L) return new DateTime(utcLong + (+18000000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
				if (utcLong < 633610728000000000L) return new DateTime(utcLong + (+18000000L + 3600000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
				return new DateTime(utcLong + (+18000000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
			}
			// Past the split only one change remains: an extra hour until 633926088000000000, then
			// plain five hours for every later instant.
			if (utcLong < 633926088000000000L) return new DateTime(utcLong + (+18000000L + 3600000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
			return new DateTime(utcLong + (+18000000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Unspecified);
			#endregion DST Calculations
		}

		/// <summary>
		/// Converts a Local DateTime (e.g. retrieved from UI) to UTC DateTime.
		/// The value of the returned DateTime is not necessarily the same as the input.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			#region Calculations
			// These boundaries are wall-clock ticks, each a UTC boundary plus the offset in force
			// after it. So local times skipped by a forward change fall into the earlier range and
			// are converted with the earlier offset.
			long localLong = local.Ticks;
			// The split point is the end of the second +6:00 period, which is 631694376600000000
			// UTC plus six hours.
			if (localLong < 631694592600000000L)
			{
				// Math.Max clamps at zero because subtracting 4:28:12 from a value near
				// DateTime.MinValue would give negative ticks, which the constructor rejects.
				// Later ranges start far above the offset, so they need no clamp.
				if (localLong < 601474501080000000L) return new DateTime(Math.Max(localLong - (+18000000L - 1908000L) * TimeSpan.TicksPerMillisecond, 0L), DateTimeKind.Utc);
				if (localLong < 612729828000000000L) return new DateTime(localLong - (+18000000L + 1800000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
				if (localLong < 613714716000000000L) return new DateTime(localLong - (+18000000L + 5400000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
				// Two lines with the same offset mark a repeated wall-clock hour after a backward
				// change. The earlier line ends where the repeat begins (UTC boundary plus the new
				// offset), and this one ends where the repeat ends (plus the old offset), so
				// repeated times take the earlier, larger offset. Example: local
				// 613714730000000000 minus 234,000,000,000 ticks gives 613714496000000000, just
				// before the UTC change at 613714518000000000.
				if (localLong < 613714752000000000L) return new DateTime(localLong - (+18000000L + 5400000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
				if (localLong < 615594798000000000L) return new DateTime(localLong - (+18000000L + 1800000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
				// Same pattern for a 30-minute repeat: 615594816000000000 − 615594798000000000 =
				// 18,000,000,000 ticks, while the offset drops from 5:30 to 5:00.
				if (localLong < 615594816000000000L) return new DateTime(localLong - (+18000000L + 1800000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
				if (localLong < 621743904000000000L) return new DateTime(localLong - (+18000000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
				// A forward change from five to six hours happens at 631537164600000000 UTC. This
				// boundary is that instant plus six hours, so the skipped hour before it is still
				// read as +5:00.
				if (localLong < 631537380600000000L) return new DateTime(localLong - (+18000000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
				// Covers local values from 631537380600000000 up to the split, all converted with
				// +6:00. The hour repeated when this period ends lies inside this range, so it too
				// takes the earlier offset.
				return new DateTime(localLong - (+18000000L + 3600000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			}
			if (localLong < 633478788000000000L) return new DateTime(localLong - (+18000000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			if (localLong < 633610908000000000L) return new DateTime(localLong - (+18000000L + 3600000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			if (localLong < 633610944000000000L) return new DateTime(localLong - (+18000000L + 3600000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			if (localLong < 633753540000000000L) return new DateTime(localLong - (+18000000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			if (localLong < 633926268000000000L) return new DateTime(localLong - (+18000000L + 3600000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			// This is the last repeated hour. From its end onward every wall-clock value is
			// converted with plain five hours.
			if (localLong < 633926304000000000L) return new DateTime(localLong - (+18000000L + 3600000L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			return new DateTime(localLong - (+18000000L + 0L) * TimeSpan.TicksPerMillisecond, DateTimeKind.Utc);
			#endregion DST Calculations
		}

		/// <summary>
		/// Returns the next DST change event (UTC) for this time zone
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// The conversion is an explicit interface implementation and is reachable only through
			// ITimeConverter, hence the cast. Both Local and Unspecified inputs are treated as
			// wall-clock time.
			if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);

			#region Calculations
			long currentLong = current.Ticks;
			// Returns the first listed UTC change strictly after the input, so an input exactly on
			// a change yields the following one. The result is always Utc.
			if (currentLong < 633926088000000000L)
			{
				if (currentLong < 601474303080000000L) return new DateTime(601474303080000000L, DateTimeKind.Utc);
				if (currentLong < 612729594000000000L) return new DateTime(612729594000000000L, DateTimeKind.Utc);
				if (currentLong < 613714518000000000L) return new DateTime(613714518000000000L, DateTimeKind.Utc);
				if (currentLong < 615594618000000000L) return new DateTime(615594618000000000L, DateTimeKind.Utc);
				// The 621743724000000000 boundary from UtcToLocal is not listed here because the
				// offset is +5:00 on both sides of it.
				if (currentLong < 631537164600000000L) return new DateTime(631537164600000000L, DateTimeKind.Utc);
				if (currentLong < 631694376600000000L) return new DateTime(631694376600000000L, DateTimeKind.Utc);
				if (currentLong < 633478572000000000L) return new DateTime(633478572000000000L, DateTimeKind.Utc);
				if (currentLong < 633610728000000000L) return new DateTime(633610728000000000L, DateTimeKind.Utc);
				if (currentLong < 633753324000000000L) return new DateTime(633753324000000000L, DateTimeKind.Utc);
				return new DateTime(633926088000000000L, DateTimeKind.Utc);
			}
			// Every instant at or after the last change gets this fixed value, which equals the
			// last UTC threshold: 6216807600 + 58064688000 seconds.
			return new DateTime(642814956000000000L, DateTimeKind.Utc);
			#endregion DST Calculations
		}

		#region ITimeZoneThresholdInfoProvider
		/// <summary>
		/// A separate lock for each cache lets the UTC list, the local list and the info object be
		/// built independently.
		/// </summary>
		private readonly object _lockUtcObj = new object(); // Lock object used to prevent race conditions
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// The first caller builds the list under the lock, and the second null check stops a
			// thread that waited from building it again. Later callers get the cached collection
			// without locking.
			if(_utcThresholds == null) { lock(_lockUtcObj) {
			if(_utcThresholds == null) _utcThresholds = InitializeUtcThresholds(); }}
			return _utcThresholds;
		}
		/// <summary>
		/// Builds the UTC history in seconds. Each entry holds the offset in seconds that applies
		/// until its threshold value, in ascending order, so the offsets match the millisecond
		/// adjustments above (for example, 23400 s is 6:30).
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var result = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(16092, "LMT"));
			threshold = new TimeZoneThreshold(2082742308L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
			threshold = new TimeZoneThreshold(3208271400L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(23400, "IST-6H"));
			threshold = new TimeZoneThreshold(3306763800L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
			threshold = new TimeZoneThreshold(3494773800L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			// KART-5 and PKT-5 share 18000 s, so only the abbreviation changes at 4109684400,
			// matching the two adjacent +5:00 ranges in UtcToLocal.
			offsets.Add(new TimeZoneOffset(18000, "KART-5"));
			threshold = new TimeZoneThreshold(4109684400L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			threshold = new TimeZoneThreshold(5089028460L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "PKST-6"));
			threshold = new TimeZoneThreshold(5104749660L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			threshold = new TimeZoneThreshold(5283169200L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "PKST-6"));
			threshold = new TimeZoneThreshold(5296384800L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			threshold = new TimeZoneThreshold(5310644400L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "PKST-6"));
			threshold = new TimeZoneThreshold(5327920800L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			threshold = new TimeZoneThreshold(6216807600L, offsets);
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
		/// Local thresholds are UTC thresholds shifted by an offset. For a forward change the shift
		/// is the new offset, and for a backward change an extra entry covers the repeated window.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var result = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(16092, "LMT"));
			// 2082762108 = 2082742308 + 19800, the UTC end of LMT plus the IST-5H offset that
			// follows it.
			threshold = new TimeZoneThreshold(2082762108L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
			threshold = new TimeZoneThreshold(3208294800L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(23400, "IST-6H"));
			threshold = new TimeZoneThreshold(3306783600L, offsets);
			result.Add(threshold);

			// Two listed offsets mark a repeated local hour in which both are valid, earlier one
			// first. It runs from 3306783600 (UTC change plus the new 19800 s) to 3306787200 (plus
			// the old 23400 s).
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(23400, "IST-6H"));
			offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
			threshold = new TimeZoneThreshold(3306787200L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
			threshold = new TimeZoneThreshold(3494791800L, offsets);
			result.Add(threshold);

			// Here the window is 1,800 s because the offset drops from 19800 to 18000.
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(19800, "IST-5H"));
			offsets.Add(new TimeZoneOffset(18000, "KART-5"));
			threshold = new TimeZoneThreshold(3494793600L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			// The offset is the same on both sides of this change, so no overlap entry is needed.
			offsets.Add(new TimeZoneOffset(18000, "KART-5"));
			threshold = new TimeZoneThreshold(4109702400L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			threshold = new TimeZoneThreshold(5089050060L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "PKST-6"));
			threshold = new TimeZoneThreshold(5104767660L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "PKST-6"));
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			threshold = new TimeZoneThreshold(5104771260L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			threshold = new TimeZoneThreshold(5283190800L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "PKST-6"));
			threshold = new TimeZoneThreshold(5296402800L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "PKST-6"));
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			threshold = new TimeZoneThreshold(5296406400L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			threshold = new TimeZoneThreshold(5310666000L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "PKST-6"));
			threshold = new TimeZoneThreshold(5327938800L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "PKST-6"));
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			threshold = new TimeZoneThreshold(5327942400L, offsets);
			result.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "PKT-5"));
			// The local list ends at 6216825600, the last UTC threshold plus 18000 s.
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
				// Created once per instance under its own lock and given this converter.
				if(_infoObj == null) { lock(_lockInfoObj) { if(_infoObj == null) _infoObj = new TimeZoneThresholdInfo(this); }}
				return _infoObj;
			}
		}
		#endregion ITimeZoneThresholdInfoProvider
	}
}
