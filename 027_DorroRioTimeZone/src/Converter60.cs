/*
 * Converts instants between UTC and this zone's wall-clock time by comparing DateTime.Ticks
 * against hard-coded band edges, where each band carries one fixed offset. UtcToLocal, LocalToUtc
 * and GetNextDSTChange read the same edges. LocalToUtc's edges are shifted into local time, so the
 * three methods have to be changed together. The same history is also exposed as two lazily built
 * threshold lists, one keyed in UTC and one in local time, each guarded by its own lock.
 * ThresholdInfo wraps this instance once, on first request.
 */
using DorroRio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	// Auto-generated code. Do not modify.
	internal sealed class Converter60 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Stays null until GetUtcThresholds first runs; after that it holds one read-only list
		/// that every caller of this instance shares.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

		public string TimeZoneId { get { return "60"; } }

		public string TimeZoneName { get { return "Africa/Mbabane"; } }

		/// <summary>
		/// Finds the first band whose upper edge exceeds the input ticks and adds that band's
		/// offset; the input Kind is ignored and the result is Unspecified. Example:
		/// 600000000000000000 ticks is past the first edge but below 600263082000000000, so
		/// 54000000000 ticks (5400 seconds) are added.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			long ticks = utc.Ticks;
			// Offsets are in 100 ns ticks, so 67200000000 ticks is 6720 seconds, the same value as
			// the first LMT entry in the threshold lists.
			if (ticks < 596774236800000000L)
				return new DateTime((ticks + 67200000000L), DateTimeKind.Unspecified);
			if (ticks < 600263082000000000L)
				return new DateTime((ticks + 54000000000L), DateTimeKind.Unspecified);
			if (ticks < 612746208000000000L)
				return new DateTime((ticks + 72000000000L), DateTimeKind.Unspecified);
			// The two bands at 108000000000 ticks (10800 s) are the only ones above the 7200 s
			// base, and everything past the last edge stays at 7200 s.
			if (ticks < 612903420000000000L)
				return new DateTime((ticks + 108000000000L), DateTimeKind.Unspecified);
			if (ticks < 613060704000000000L)
				return new DateTime((ticks + 72000000000L), DateTimeKind.Unspecified);
			if (ticks < 613217916000000000L)
				return new DateTime((ticks + 108000000000L), DateTimeKind.Unspecified);
			return new DateTime((ticks + 72000000000L), DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Each edge is the matching UTC edge plus the offset that starts there, so it is the first
		/// local time the new offset can produce; for example, 596774290800000000 is
		/// 596774236800000000 plus 54000000000.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			long ticks = local.Ticks;
			if (ticks < 596774290800000000L)
				return new DateTime(Math.Max((ticks - 67200000000L), 0L), DateTimeKind.Utc);
			if (ticks < 600263154000000000L)
				return new DateTime((ticks - 54000000000L), DateTimeKind.Utc);
			// Local times in the hour skipped when the offset rises from 7200 s to 10800 s land in
			// this band and are converted with the earlier 7200 s offset.
			if (ticks < 612746316000000000L)
				return new DateTime((ticks - 72000000000L), DateTimeKind.Utc);
			if (ticks < 612903492000000000L)
				return new DateTime((ticks - 108000000000L), DateTimeKind.Utc);
			// This band covers the 3600 s of local time that occurs twice when 10800 s falls back
			// to 7200 s; it keeps the 10800 s offset, so a repeated time resolves to its first
			// occurrence.
			if (ticks < 612903528000000000L)
				return new DateTime((ticks - 108000000000L), DateTimeKind.Utc);
			if (ticks < 613060812000000000L)
				return new DateTime((ticks - 72000000000L), DateTimeKind.Utc);
			if (ticks < 613217988000000000L)
				return new DateTime((ticks - 108000000000L), DateTimeKind.Utc);
			// Second repeated hour, handled the same way.
			if (ticks < 613218024000000000L)
				return new DateTime((ticks - 108000000000L), DateTimeKind.Utc);
			return new DateTime((ticks - 72000000000L), DateTimeKind.Utc);
		}

		/// <summary>
		/// An input not marked Utc, including Unspecified, is first read as this zone's local time
		/// through LocalToUtc. The result is the first edge strictly after the input, so an input
		/// exactly on an edge yields the next edge. Past the last edge, every input gets the same
		/// fixed instant.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			if (current.Kind != DateTimeKind.Utc)
			{
				current = ((ITimeConverter)this).LocalToUtc(current);
			}
			long ticks = current.Ticks;
			if (ticks < 596774236800000000L)
				return new DateTime(596774236800000000L, DateTimeKind.Utc);
			if (ticks < 600263082000000000L)
				return new DateTime(600263082000000000L, DateTimeKind.Utc);
			if (ticks < 612746208000000000L)
				return new DateTime(612746208000000000L, DateTimeKind.Utc);
			if (ticks < 612903420000000000L)
				return new DateTime(612903420000000000L, DateTimeKind.Utc);
			if (ticks < 613060704000000000L)
				return new DateTime(613060704000000000L, DateTimeKind.Utc);
			if (ticks < 613217916000000000L)
				return new DateTime(613217916000000000L, DateTimeKind.Utc);
			return new DateTime(642815064000000000L, DateTimeKind.Utc);
		}

		/// <summary>
		/// Each lazy value has its own lock object, so building one list never waits on the other.
		/// </summary>
		private readonly object _lockUtcObj = new object();
		/// <summary>
		/// The second null check inside the lock stops two racing threads from both running
		/// InitializeUtcThresholds, so the list is built at most once per instance.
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
		/// Entries are in ascending order, and their gaps, read as seconds, equal the gaps between
		/// UtcToLocal's tick edges. Each entry holds the offset UtcToLocal applies just below the
		/// matching edge. The last entry lines up with the fixed instant GetNextDSTChange returns.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(6720, "LMT"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1612735680L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5400, "SAST-1H"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1961620200L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "SAST"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3209932800L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3225654000L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "SAST"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3241382400L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3257103600L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "SAST"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(6216818400L, offsets);
			thresholds.Add(threshold);
			}
			
			
			// The ReadOnlyCollection wrapper stops callers from adding or removing entries through
			// the returned list.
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
		/// Each boundary is the UTC one plus the offset that follows it; for example, 1612741080 is
		/// 1612735680 plus 5400.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(6720, "LMT"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1612741080L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(5400, "SAST-1H"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1961627400L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "SAST"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3209943600L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3225661200L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
			offsets.Add(new TimeZoneOffset(7200, "SAST"));
			// Lists both offsets, earlier first, and falls 3600 s after the previous entry,
			// closing the repeated hour that LocalToUtc handles with its extra band.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3225664800L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "SAST"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3241393200L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3257110800L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(10800, "SAST-3"));
			offsets.Add(new TimeZoneOffset(7200, "SAST"));
			// Second repeated hour, built the same way.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(3257114400L, offsets);
			thresholds.Add(threshold);
			}
			
			{
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(7200, "SAST"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(6216825600L, offsets);
			thresholds.Add(threshold);
			}
			
			
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		private TimeZoneThresholdInfo _infoObj;
		private readonly object _lockInfoObj = new object();
		/// <summary>
		/// Built once per instance from this converter, using the same double-checked pattern as
		/// the threshold lists.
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
