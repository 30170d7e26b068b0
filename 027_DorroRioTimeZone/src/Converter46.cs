/*
 * Converts between UTC and one zone's wall time where an offset of 7820 seconds gives way to 7200
 * at a single boundary, so the clock goes back 620 seconds. UtcToLocal and GetNextDSTChange test
 * the UTC cutoff, and LocalToUtc tests that cutoff plus 7200 seconds. The threshold tables, built
 * once on first read, describe the same two periods.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	// Africa/Gaborone
	internal sealed class Converter46 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		public string TimeZoneId { get { return "46"; } }
		public string TimeZoneName { get { return "Africa/Gaborone"; } }

		/// <summary>
		/// Ignores utc.Kind and adds 78200000000 ticks (7820 s) before the boundary and 72000000000
		/// ticks (7200 s) from it on.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			var ticks = utc.Ticks;

			if (ticks < 600263057800000000) return new DateTime(ticks + 78200000000, DateTimeKind.Unspecified);

			return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Local times from boundary + 7200 s to boundary + 7820 s occur twice, and this cutoff
		/// sends all of them to the later 7200-second offset. Local boundary + 7500 s gives UTC
		/// boundary + 300 s, while local boundary + 7000 s subtracts 7820 and gives boundary - 820
		/// s. Results below tick zero are clamped.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			var ticks = local.Ticks;

			if (ticks < 600263129800000000) return new DateTime(Math.Max(ticks - 78200000000, 0L), DateTimeKind.Utc);

			return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
		}

		/// <summary>
		/// Input of any Kind other than Utc is read as this zone's wall time. The method returns
		/// the boundary while current is strictly before it, and otherwise a fixed value matching
		/// the last UTC threshold entry.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			if (current.Kind != DateTimeKind.Utc)
			{
				current = ((ITimeConverter) this).LocalToUtc(current);
			}

			var ticks = current.Ticks;

			if (ticks < 600263057800000000) return new DateTime(600263057800000000, DateTimeKind.Utc);

			return new DateTime(642815064000000000, DateTimeKind.Utc);
		}

		#region ITimeZoneThresholdInfoProvider implementation

		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() { return UtcThresholds; }
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() { return LocalThresholds; }
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo { get { return ThresholdInfo; } }

		#region private fields for UTC thresholds

		private readonly object _lockUtcObj = new object();
		private ReadOnlyCollection<ITimeZoneThreshold> _utcThresholds;

		#endregion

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
		/// Each entry pairs an offset with the point where it stops applying. 6216818400 -
		/// 1961617780 = 4255200620 s, the same gap as between this file's tick values divided by
		/// 10,000,000.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var all = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7820, "LMT"));
			threshold = new TimeZoneThreshold(1961617780L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
			threshold = new TimeZoneThreshold(6216818400L, offsets); all.Add(threshold);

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
		/// Each local entry is its UTC entry plus 7200 s, the later offset. No entry lists both
		/// offsets for the 620-second overlap.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var all = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7820, "LMT"));
			threshold = new TimeZoneThreshold(1961624980L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "CAT-2"));
			threshold = new TimeZoneThreshold(6216825600L, offsets); all.Add(threshold);

			return new ReadOnlyCollection<ITimeZoneThreshold>(all);
		}

		#region private ThresholdInfo

		private readonly object _lockInfoObj = new object();
		private TimeZoneThresholdInfo _infoObj;

		#endregion

		/// <summary>
		/// Created once from this instance on first read and cached in _infoObj under _lockInfoObj.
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
