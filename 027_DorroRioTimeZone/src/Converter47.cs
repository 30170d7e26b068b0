/*
 * Maps ticks between UTC and one zone's wall time around a single boundary, where the offset falls
 * from 7820 to 7200 seconds. UtcToLocal and GetNextDSTChange compare against the UTC boundary, and
 * LocalToUtc compares against the boundary plus 7200 seconds. The threshold tables and info object
 * are built lazily on first request and then shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	// Africa/Harare
	internal sealed class Converter47 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		public string TimeZoneId { get { return "47"; } }
		public string TimeZoneName { get { return "Africa/Harare"; } }

		/// <summary>
		/// The Kind of utc is not checked. Before the boundary the result gains 7820 s, and at or
		/// after it 7200 s.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			var ticks = utc.Ticks;

			if (ticks < 600263057800000000) return new DateTime(ticks + 78200000000, DateTimeKind.Unspecified);

			return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// A local value below boundary + 7200 s uses 7820 s, and anything later uses 7200 s. The
		/// 620 seconds shown twice therefore resolve to the later offset: local boundary + 7800 s
		/// gives UTC boundary + 600 s. Math.Max keeps results at or above tick zero.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			var ticks = local.Ticks;

			if (ticks < 600263129800000000) return new DateTime(Math.Max(ticks - 78200000000, 0L), DateTimeKind.Utc);

			return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
		}

		/// <summary>
		/// A value that is not Utc is first converted as this zone's wall time. Anything strictly
		/// before the boundary gets the boundary; anything later gets a fixed value equal to the
		/// last UTC threshold entry.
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
		/// The first entry ends where UtcToLocal's boundary sits, and the second entry's value
		/// equals the fixed result GetNextDSTChange gives after the boundary.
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
		/// Entries are shifted by 7200 s from the UTC table: 1961617780 + 7200 = 1961624980, and
		/// 6216818400 + 7200 = 6216825600.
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
		/// The null check outside the lock avoids locking once _infoObj is set, and the inner check
		/// stops racing first readers from building it twice.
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
