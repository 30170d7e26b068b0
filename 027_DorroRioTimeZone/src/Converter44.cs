/*
 * Converts between UTC and one zone's wall time across a single boundary: before it the offset is
 * 816 seconds, and from it on 3600 seconds. UtcToLocal and GetNextDSTChange test the UTC boundary,
 * while LocalToUtc tests the same instant moved by the new offset. The lazily built threshold
 * tables describe the same two periods for ITimeZoneThresholdInfoProvider callers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	// Africa/Douala
	internal sealed class Converter44 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		public string TimeZoneId { get { return "44"; } }
		public string TimeZoneName { get { return "Africa/Douala"; } }

		/// <summary>
		/// Ignores utc.Kind and adds 8160000000 ticks (816 s) before the boundary and 36000000000
		/// ticks (3600 s) from it on. A value exactly on the boundary already takes the 3600-second
		/// offset.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			var ticks = utc.Ticks;

			if (ticks < 605471319840000000) return new DateTime(ticks + 8160000000, DateTimeKind.Unspecified);

			return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// The clock jumps forward 2784 seconds at the boundary, so local times from boundary + 816
		/// s up to boundary + 3600 s never occur. They fall below this cutoff and use the
		/// 816-second offset: local boundary + 1000 s becomes UTC boundary + 184 s. Results before
		/// tick zero are clamped to zero.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			var ticks = local.Ticks;

			if (ticks < 605471355840000000) return new DateTime(Math.Max(ticks - 8160000000, 0L), DateTimeKind.Utc);

			return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
		}

		/// <summary>
		/// Input of any Kind other than Utc is first read as this zone's wall time. The boundary is
		/// returned while current is before it; otherwise the method returns a fixed value equal to
		/// the last UTC threshold entry.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			if (current.Kind != DateTimeKind.Utc)
			{
				current = ((ITimeConverter) this).LocalToUtc(current);
			}

			var ticks = current.Ticks;

			if (ticks < 605471319840000000) return new DateTime(605471319840000000, DateTimeKind.Utc);

			return new DateTime(642815100000000000, DateTimeKind.Utc);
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
		/// Built on first read and kept in _utcThresholds. The second null check inside the lock
		/// stops concurrent first readers from building the table twice.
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
		/// Each entry pairs an offset with the point where it stops applying. The first value
		/// matches the boundary in UtcToLocal and the second matches the value GetNextDSTChange
		/// returns after it; both pairs lie 3734378016 seconds apart.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var all = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(816, "LMT"));
			threshold = new TimeZoneThreshold(2482443984L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
			threshold = new TimeZoneThreshold(6216822000L, offsets); all.Add(threshold);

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
		/// Local entries are the UTC entries plus 3600 seconds, the offset in force after the
		/// boundary, which is why the LMT entry ends at 2482447584 rather than 2482443984.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var all = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(816, "LMT"));
			threshold = new TimeZoneThreshold(2482447584L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
			threshold = new TimeZoneThreshold(6216825600L, offsets); all.Add(threshold);

			return new ReadOnlyCollection<ITimeZoneThreshold>(all);
		}

		#region private ThresholdInfo

		private readonly object _lockInfoObj = new object();
		private TimeZoneThresholdInfo _infoObj;

		#endregion

		/// <summary>
		/// Created from this instance on first read and reused afterward, guarded by _lockInfoObj.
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
