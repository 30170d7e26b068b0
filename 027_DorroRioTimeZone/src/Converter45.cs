/*
 * Converts between UTC and one zone's wall time, where an offset of minus 968 seconds gives way to
 * zero at one boundary; after that boundary, local time equals UTC. Both conversions and
 * GetNextDSTChange test the same tick cutoff. The threshold tables are built lazily, have
 * identical UTC and local entries, and expose the same two periods.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	// Africa/Freetown
	internal sealed class Converter45 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		public string TimeZoneId { get { return "45"; } }
		public string TimeZoneName { get { return "Africa/Freetown"; } }

		/// <summary>
		/// Ignores utc.Kind; a value exactly on the boundary or later is returned with its ticks
		/// unchanged.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			var ticks = utc.Ticks;

			// A result below zero ticks is clamped to DateTime.MinValue.
			if (ticks < 603052137680000000) return new DateTime(Math.Max(ticks - 9680000000, 0L), DateTimeKind.Unspecified);

			return new DateTime(ticks, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// The clock jumps forward 968 seconds at the boundary, so local times from boundary - 968
		/// s up to the boundary are never shown. They stay below this cutoff and get 968 seconds
		/// added: local boundary - 100 s becomes UTC boundary + 868 s. No clamp is needed, because
		/// adding cannot go below zero.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			var ticks = local.Ticks;

			if (ticks < 603052137680000000) return new DateTime(ticks + 9680000000, DateTimeKind.Utc);

			return new DateTime(ticks, DateTimeKind.Utc);
		}

		/// <summary>
		/// Input of any Kind other than Utc is read as this zone's wall time and converted first.
		/// The boundary is returned while current is before it, and from then on the method returns
		/// a fixed value matching the last threshold entry.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			if (current.Kind != DateTimeKind.Utc)
			{
				current = ((ITimeConverter) this).LocalToUtc(current);
			}

			var ticks = current.Ticks;

			if (ticks < 603052137680000000) return new DateTime(603052137680000000, DateTimeKind.Utc);

			return new DateTime(642815136000000000, DateTimeKind.Utc);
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
		/// Built on first read and cached; the lock and the repeated null check make concurrent
		/// first callers share one table.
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
		/// Each entry pairs an offset with the point where it stops applying. The negative LMT
		/// offset is what makes local time lag behind UTC before the boundary.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var all = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-968, "LMT"));
			threshold = new TimeZoneThreshold(2240525768L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(0, "GMT0"));
			threshold = new TimeZoneThreshold(6216825600L, offsets); all.Add(threshold);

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
		/// Identical to the UTC table, because the offset after the boundary is zero and adding it
		/// moves no entry.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var all = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-968, "LMT"));
			threshold = new TimeZoneThreshold(2240525768L, offsets); all.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(0, "GMT0"));
			threshold = new TimeZoneThreshold(6216825600L, offsets); all.Add(threshold);

			return new ReadOnlyCollection<ITimeZoneThreshold>(all);
		}

		#region private ThresholdInfo

		private readonly object _lockInfoObj = new object();
		private TimeZoneThresholdInfo _infoObj;

		#endregion

		/// <summary>
		/// Created once from this instance on first read. A second check inside the lock stops
		/// racing callers from creating two.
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
