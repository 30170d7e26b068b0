/*
 * Converts between UTC and this zone's local time with the same banded tick tables as the sibling
 * converters, plus lazily built UTC and local threshold lists and a cached ThresholdInfo. Its
 * history has one raised period, from 3600 s to 7200 s and back. Because of that, LocalToUtc
 * carries one extra band for the repeated local hour.
 */
using DorroRio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	// Auto-generated code. Do not modify.
	internal sealed class Converter62 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

		public string TimeZoneId { get { return "62"; } }

		public string TimeZoneName { get { return "Africa/Ndjamena"; } }

		/// <summary>
		/// Example: 624500000000000000 ticks lies between 624443004000000000 and
		/// 624569112000000000, so 72000000000 ticks (7200 s) are added; before the first edge,
		/// 36120000000 ticks equal the 3612 s LMT offset.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			long ticks = utc.Ticks;
			if (ticks < 603052091880000000L)
				return new DateTime((ticks + 36120000000L), DateTimeKind.Unspecified);
			if (ticks < 624443004000000000L)
				return new DateTime((ticks + 36000000000L), DateTimeKind.Unspecified);
			if (ticks < 624569112000000000L)
				return new DateTime((ticks + 72000000000L), DateTimeKind.Unspecified);
			return new DateTime((ticks + 36000000000L), DateTimeKind.Unspecified);
		}

		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			long ticks = local.Ticks;
			// Math.Max keeps the tick count from going below zero for inputs near
			// DateTime.MinValue.
			if (ticks < 603052127880000000L)
				return new DateTime(Math.Max((ticks - 36120000000L), 0L), DateTimeKind.Utc);
			// The edge 624443076000000000 is the UTC edge plus 72000000000, so local times in the
			// skipped hour still use the earlier 3600 s offset.
			if (ticks < 624443076000000000L)
				return new DateTime((ticks - 36000000000L), DateTimeKind.Utc);
			if (ticks < 624569148000000000L)
				return new DateTime((ticks - 72000000000L), DateTimeKind.Utc);
			// This band covers the 3600 s of local time that repeats when 7200 s falls back to
			// 3600 s; keeping 7200 s maps those times to their first occurrence.
			if (ticks < 624569184000000000L)
				return new DateTime((ticks - 72000000000L), DateTimeKind.Utc);
			return new DateTime((ticks - 36000000000L), DateTimeKind.Utc);
		}

		/// <summary>
		/// Unspecified or Local input is treated as this zone's wall time and converted first. An
		/// input equal to an edge returns the following edge. The final fixed instant is spaced
		/// from the last edge exactly as the last UTC threshold is spaced from the one before it.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			if (current.Kind != DateTimeKind.Utc)
			{
				current = ((ITimeConverter)this).LocalToUtc(current);
			}
			long ticks = current.Ticks;
			if (ticks < 603052091880000000L)
				return new DateTime(603052091880000000L, DateTimeKind.Utc);
			if (ticks < 624443004000000000L)
				return new DateTime(624443004000000000L, DateTimeKind.Utc);
			if (ticks < 624569112000000000L)
				return new DateTime(624569112000000000L, DateTimeKind.Utc);
			return new DateTime(642815100000000000L, DateTimeKind.Utc);
		}

		private readonly object _lockUtcObj = new object();
		/// <summary>
		/// The lock plus second null check means the list is built once even when threads race on
		/// first use.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// Double check locking to protect _utcThresholds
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
		/// Ascending entries whose offsets, in seconds, are those UtcToLocal applies below each
		/// matching tick edge.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3612, "LMT"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(2240521188L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(4379612400L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(4392223200L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(6216822000L, offsets);
			thresholds.Add(threshold);
			}
			
			
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		private readonly object _lockLocalObj = new object();
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			// Double check locking to protect _localThresholds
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

		/// <summary>
		/// Local boundaries are the UTC ones plus the following offset; for example, 4379619600 is
		/// 4379612400 plus 7200.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3612, "LMT"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(2240524788L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(4379619600L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(4392226800L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "WAST-2"));
			offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
			// Listing WAST-2 then WAT-1, this entry closes the repeated hour 3600 s after
			// 4392226800.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(4392230400L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(3600, "WAT-1"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(6216825600L, offsets);
			thresholds.Add(threshold);
			}
			
			
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		private TimeZoneThresholdInfo _infoObj;
		private readonly object _lockInfoObj = new object();
		/// <summary>
		/// Cached per instance after the first read, using the same locking pattern as the
		/// threshold lists.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				if (_infoObj == null)
				{
					lock (_lockInfoObj)
					{
						if (_infoObj == null)
						{
							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}
				return _infoObj;
			}
		}
	}
}
