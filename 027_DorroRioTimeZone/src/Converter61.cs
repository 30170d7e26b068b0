/*
 * Converts between UTC and this zone's local time using fixed tick bands shared by UtcToLocal,
 * LocalToUtc and GetNextDSTChange, while two lazily built threshold lists and ThresholdInfo
 * describe the same history. The offsets run 8836, 10800, 9000, 9900 and 10800 seconds. The only
 * step back, from 10800 s to 9000 s, gives local time a repeated half hour.
 */
using DorroRio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	// Auto-generated code. Do not modify.
	internal sealed class Converter61 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		/// <summary>
		/// Null until GetLocalThresholds first runs, then reused for every later call on this
		/// instance.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

		public string TimeZoneId { get { return "61"; } }

		public string TimeZoneName { get { return "Africa/Nairobi"; } }

		/// <summary>
		/// Example: 608500000000000000 ticks is past the first edge and below 608732820000000000,
		/// so 108000000000 ticks (10800 s) are added; the first band's 88360000000 ticks equal 8836
		/// seconds, the LMT offset in the lists.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			long ticks = utc.Ticks;
			if (ticks < 608258503640000000L)
				return new DateTime((ticks + 88360000000L), DateTimeKind.Unspecified);
			if (ticks < 608732820000000000L)
				return new DateTime((ticks + 108000000000L), DateTimeKind.Unspecified);
			if (ticks < 611888166000000000L)
				return new DateTime((ticks + 90000000000L), DateTimeKind.Unspecified);
			if (ticks < 618199677000000000L)
				return new DateTime((ticks + 99000000000L), DateTimeKind.Unspecified);
			return new DateTime((ticks + 108000000000L), DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Each edge is the UTC edge plus the incoming offset; for example, 608258611640000000 is
		/// 608258503640000000 plus 108000000000.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			long ticks = local.Ticks;
			if (ticks < 608258611640000000L)
				return new DateTime(Math.Max((ticks - 88360000000L), 0L), DateTimeKind.Utc);
			if (ticks < 608732910000000000L)
				return new DateTime((ticks - 108000000000L), DateTimeKind.Utc);
			// This band spans the 1800 s repeated when 10800 s drops to 9000 s; it keeps 10800 s,
			// so a repeated local time maps to its first occurrence.
			if (ticks < 608732928000000000L)
				return new DateTime((ticks - 108000000000L), DateTimeKind.Utc);
			// Local times skipped when the offset rises to 9900 s, and later to 10800 s, fall
			// below the next edge and are converted with the earlier offset.
			if (ticks < 611888265000000000L)
				return new DateTime((ticks - 90000000000L), DateTimeKind.Utc);
			if (ticks < 618199785000000000L)
				return new DateTime((ticks - 99000000000L), DateTimeKind.Utc);
			return new DateTime((ticks - 108000000000L), DateTimeKind.Utc);
		}

		/// <summary>
		/// Non-Utc input is first converted as local time. The returned edge is strictly later than
		/// the input. The final fixed instant is spaced from 618199677000000000 exactly as the last
		/// UTC threshold is spaced from the one before it.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			if (current.Kind != DateTimeKind.Utc)
			{
				current = ((ITimeConverter)this).LocalToUtc(current);
			}
			long ticks = current.Ticks;
			if (ticks < 608258503640000000L)
				return new DateTime(608258503640000000L, DateTimeKind.Utc);
			if (ticks < 608732820000000000L)
				return new DateTime(608732820000000000L, DateTimeKind.Utc);
			if (ticks < 611888166000000000L)
				return new DateTime(611888166000000000L, DateTimeKind.Utc);
			if (ticks < 618199677000000000L)
				return new DateTime(618199677000000000L, DateTimeKind.Utc);
			return new DateTime(642815028000000000L, DateTimeKind.Utc);
		}

		private readonly object _lockUtcObj = new object();
		/// <summary>
		/// The double null check, with the second check under the lock, means
		/// InitializeUtcThresholds runs at most once per instance.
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
		/// Ascending entries, each paired with the offset UtcToLocal uses just below the matching
		/// tick edge; the gaps, in seconds, match those edges.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(8836, "LMT"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(2761162364L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(2808594000L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3124128600L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9900, "BEAUT-2T"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3755279700L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(6216814800L, offsets);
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
		/// Local boundaries are the UTC ones shifted by the offset that follows each one; for
		/// example, 2761173164 is 2761162364 plus 10800.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(8836, "LMT"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(2761173164L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(2808603000L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
			offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
			// This two-offset entry, earlier offset first, closes the repeated half hour 1800 s
			// after the previous boundary.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(2808604800L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3124138500L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(9900, "BEAUT-2T"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3755290500L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(6216825600L, offsets);
			thresholds.Add(threshold);
			}
			
			
			// Returned read-only, so the cached list cannot be changed through the interface.
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		private TimeZoneThresholdInfo _infoObj;
		private readonly object _lockInfoObj = new object();
		/// <summary>
		/// Created on first access and cached for the life of this converter.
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
