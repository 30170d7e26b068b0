/*
 * Converts between UTC and one zone's wall-clock time by comparing raw ticks against fixed
 * boundaries, each range carrying its own offset. The same history is also listed as threshold
 * tables that other code reads through ITimeZoneThresholdInfoProvider. UtcToLocal, LocalToUtc and
 * GetNextDSTChange each test the boundaries from earliest to latest and take the first range the
 * value falls below, so the checks must stay in ascending order. The UTC table, the local table
 * and the threshold info are each built on first request under their own lock and then reused.
 * GetNextDSTChange relies on LocalToUtc for any value not marked as UTC.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	// Africa/Djibouti
	internal sealed class Converter43 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		public string TimeZoneId { get { return "43"; } }
		public string TimeZoneName { get { return "Africa/Djibouti"; } }

		/// <summary>
		/// Ignores utc.Kind and shifts the ticks by the offset of the range they fall in;
		/// 10,000,000 ticks are one second, so 88360000000 is the 8836-second offset listed first
		/// in the threshold tables. Example: a value one tick before the first boundary gains 8836
		/// seconds, while a value exactly on it gains 10800.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			var ticks = utc.Ticks;

			if (ticks < 608258503640000000) return new DateTime(ticks + 88360000000, DateTimeKind.Unspecified);
			if (ticks < 608732820000000000) return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
			if (ticks < 611888166000000000) return new DateTime(ticks + 90000000000, DateTimeKind.Unspecified);
			if (ticks < 618199677000000000) return new DateTime(ticks + 99000000000, DateTimeKind.Unspecified);

			return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Each local cutoff is its UTC boundary plus the offset that starts there, so the first is
		/// 608258503640000000 + 108000000000 (10800 s). Local times skipped by a forward jump, such
		/// as the 1964 seconds between the 8836- and 10800-second offsets, fall below that cutoff
		/// and are converted with the older offset.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			var ticks = local.Ticks;

			// Math.Max clamps results before the start of the DateTime range to tick zero, because
			// the constructor rejects negative ticks.
			if (ticks < 608258611640000000) return new DateTime(Math.Max(ticks - 88360000000, 0L), DateTimeKind.Utc);
			// At the second boundary the offset drops from 10800 to 9000 seconds, so local times
			// from boundary + 9000 s to boundary + 10800 s occur twice. This check and the next
			// both subtract 10800, which maps that repeated half hour to the earlier offset: local
			// boundary + 9500 s gives UTC boundary - 1300 s.
			if (ticks < 608732910000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
			if (ticks < 608732928000000000) return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
			if (ticks < 611888265000000000) return new DateTime(ticks - 90000000000, DateTimeKind.Utc);
			if (ticks < 618199785000000000) return new DateTime(ticks - 99000000000, DateTimeKind.Utc);

			return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
		}

		/// <summary>
		/// Returns the first UTC boundary strictly after current, so a value exactly on a boundary
		/// yields the following one. Any Kind other than Utc, including Local, is read as this
		/// zone's wall time and converted first. From the last boundary on, the returned value is
		/// fixed and matches the final UTC threshold entry.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			if (current.Kind != DateTimeKind.Utc)
			{
				current = ((ITimeConverter) this).LocalToUtc(current);
			}

			var ticks = current.Ticks;

			if (ticks < 608258503640000000) return new DateTime(608258503640000000, DateTimeKind.Utc);
			if (ticks < 608732820000000000) return new DateTime(608732820000000000, DateTimeKind.Utc);
			if (ticks < 611888166000000000) return new DateTime(611888166000000000, DateTimeKind.Utc);
			if (ticks < 618199677000000000) return new DateTime(618199677000000000, DateTimeKind.Utc);

			return new DateTime(642815028000000000, DateTimeKind.Utc);
		}

		#region ITimeZoneThresholdInfoProvider implementation

		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() { return UtcThresholds; }
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() { return LocalThresholds; }
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo { get { return ThresholdInfo; } }

		#region private fields for UTC thresholds

		private readonly object _lockUtcObj = new object();
		private ReadOnlyCollection<ITimeZoneThreshold> _utcThresholds;

		#endregion

		/// <summary>
		/// Built on first read and cached in _utcThresholds. The null check outside the lock lets
		/// later reads skip locking, and the check inside stops two racing first readers from both
		/// building it.
		/// </summary>
		private ReadOnlyCollection<ITimeZoneThreshold> UtcThresholds
		{
			get
			{
				if (_utcThresholds == null)
				{
					lock (_lockUtcObj)
					{
						if (_utcThresholds == null)
						{
							// Safe double-checked locking

							_utcThresholds = InitializeUtcThresholds();
						}
					}
				}
				return _utcThresholds;
			}
		}

		/// <summary>
		/// Each entry pairs an offset in seconds with the point where that offset stops applying.
		/// The gaps between entries equal the tick gaps in UtcToLocal divided by 10,000,000: for
		/// example, 2808594000 - 2761162364 = 47431636 s.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var all = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(8836, "LMT"));
			threshold = new TimeZoneThreshold(2761162364L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
			threshold = new TimeZoneThreshold(2808594000L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
			threshold = new TimeZoneThreshold(3124128600L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9900, "BEAUT-2T"));
			threshold = new TimeZoneThreshold(3755279700L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
			threshold = new TimeZoneThreshold(6216814800L, offsets); all.Add(threshold);

			return new ReadOnlyCollection<ITimeZoneThreshold>(all);
		}

		#region private fields for local thresholds

		private readonly object _lockLocalObj = new object();
		private ReadOnlyCollection<ITimeZoneThreshold> _localThresholds;

		#endregion

		private ReadOnlyCollection<ITimeZoneThreshold> LocalThresholds
		{
			get
			{
				if (_localThresholds == null)
				{
					lock (_lockLocalObj)
					{
						if (_localThresholds == null)
						{
							// Safe double-checked locking

							_localThresholds = InitializeLocalThresholds();
						}
					}
				}
				return _localThresholds;
			}
		}

		/// <summary>
		/// Each local entry sits at its UTC entry plus the offset that takes over there: 2761162364
		/// + 10800 = 2761173164. Where the clock goes back, an extra entry lists both offsets,
		/// because local times between 2808603000 and 2808604800 can mean EAT-3 or BEAT-2H.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var all = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(8836, "LMT"));
			threshold = new TimeZoneThreshold(2761173164L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
			threshold = new TimeZoneThreshold(2808603000L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
			offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
			threshold = new TimeZoneThreshold(2808604800L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
			threshold = new TimeZoneThreshold(3124138500L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9900, "BEAUT-2T"));
			threshold = new TimeZoneThreshold(3755290500L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
			threshold = new TimeZoneThreshold(6216825600L, offsets); all.Add(threshold);

			return new ReadOnlyCollection<ITimeZoneThreshold>(all);
		}

		#region private ThresholdInfo

		private readonly object _lockInfoObj = new object();
		private TimeZoneThresholdInfo _infoObj;

		#endregion

		/// <summary>
		/// Created once from this instance on first use, under its own lock, and returned unchanged
		/// afterward.
		/// </summary>
		private TimeZoneThresholdInfo ThresholdInfo
		{
			get
			{
				if (_infoObj == null)
				{
					lock (_lockInfoObj)
					{
						if (_infoObj == null)
						{
							// Safe double-checked locking

							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}
				return _infoObj;
			}
		}

		#endregion
	}
}
