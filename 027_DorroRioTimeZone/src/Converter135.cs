/*
 * Converts DateTime values between UTC and one fixed zone's wall-clock time, using hard-coded tick
 * boundaries and three offsets: 29143, 28800 and 32400 seconds. UtcToLocal compares UTC ticks
 * against ascending boundaries in nested if-chains and adds the matching offset; LocalToUtc does
 * the reverse against local-time boundaries. GetNextDSTChange first normalizes its input to UTC
 * through LocalToUtc, then returns the next boundary where the offset changes. The threshold lists
 * restate the same boundaries in seconds and are built lazily once per instance, each under its
 * own lock, so a boundary edited in one place must be mirrored in the other.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// Apart from the three lazily filled caches the instance holds no state, so the conversion
	/// methods need no locking and can run concurrently.
	/// </summary>
	internal sealed class Converter135 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		#region Member Variables

		/// <summary>
		/// Each cache has its own lock object, so building the UTC list never blocks a caller
		/// waiting for the local list or the info object.
		/// </summary>
		readonly object _lockUtcObj = new object();
		/// <summary>
		/// Null until the first GetUtcThresholds call; it is then assigned once and returned
		/// unchanged afterwards.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		readonly object _lockLocalObj = new object();
		/// <summary>
		/// Null until the first GetLocalThresholds call; it is filled once, the same way as the UTC
		/// cache.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		readonly object _lockInfoObj = new object();
		/// <summary>
		/// Created on first access to ThresholdInfo and passed this instance, so it can read back
		/// the two threshold lists.
		/// </summary>
		TimeZoneThresholdInfo _infoObj;
		#endregion
		#region ITimeConverter properties

		#region public string TimeZoneId
		public string TimeZoneId
		{
			get { return @"135"; }
		}
		#endregion

		#region public string TimeZoneName
		public string TimeZoneName
		{
			get { return @"Asia/Shanghai"; }
		}
		#endregion

		#endregion
		#region Methods

		#region DateTime ITimeConverter.UtcToLocal(DateTime utc)
		/// <summary>
		/// Each boundary is an exclusive upper bound: a UTC tick count below it gets the offset in
		/// that branch's comment. The result is marked Unspecified rather than Local because it is
		/// this zone's wall time, not the machine's.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			// Offsets are added in ticks, 10,000,000 per second, so 28800 s becomes
			// 288,000,000,000 ticks.
			long ticks = utc.Ticks;

			// The first split halves the search; everything below 626626044000000000 is resolved
			// inside this block.
			if (ticks < 626626044000000000L)
			{
				// Before the first boundary the 29143-second offset applies, added as
				// 291,430,000,000 ticks.
				if (ticks < 599581148570000000L)
						{// Offset = 29143, IsDST = false, Abbrev = LMT
					return new DateTime(ticks + 291430000000L, DateTimeKind.Unspecified);
				}

				// Several consecutive branches apply the same 8-hour offset; they mirror list
				// entries whose offset does not change and could be merged without altering
				// results.
				if (ticks < 611887968000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 612021024000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				// A 9-hour span: UTC ticks in [612021024000000000, 612124668000000000) get
				// 324,000,000,000 ticks added.
				if (ticks < 612124668000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 612268128000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 612440028000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 614728800000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 626404896000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 626511168000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				// Reached for 626511168000000000 <= ticks < 626626044000000000, the 9-hour span
				// that closes this block.
				return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
						// Offset = 32400, IsDST = true, Abbrev = CDT-9
			}

			// The second block covers the alternating 8- and 9-hour spans up to
			// 628204572000000000.
			if (ticks < 628204572000000000L)
			{
				if (ticks < 626807520000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 626940540000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 627122016000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 627255036000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 627442560000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 627575580000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 627757056000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 627890076000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
				}

				if (ticks < 628071552000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
				}

				return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
						// Offset = 32400, IsDST = true, Abbrev = CDT-9
			}

			// All later instants get 8 hours, with no upper bound; the final entry of the UTC list
			// plays no part here.
			return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
						// Offset = 28800, IsDST = false, Abbrev = CST-8
		}
		#endregion

		#region DateTime ITimeConverter.LocalToUtc(DateTime local)
		/// <summary>
		/// Local boundaries are the UTC boundaries shifted by an offset, so gaps and repeated hours
		/// decide which offset a local time gets. The result is always marked Utc.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			long ticks = local.Ticks;

			if (ticks < 626405184000000000L)
			{
				// This boundary equals the UTC boundary plus 28800 s, so the 343 seconds of local
				// time that occur twice when the offset drops from 29143 to 28800 are resolved
				// with the 8-hour offset.
				if (ticks < 599581436570000000L)
						{// Offset = 29143, IsDST = false, Abbrev = LMT
					// Math.Max clamps to zero because local ticks smaller than 29143 s would
					// otherwise become negative, and the DateTime constructor rejects negative
					// ticks.
					return new DateTime(Math.Max(ticks - 291430000000L, 0L), DateTimeKind.Utc);
				}

				if (ticks < 611888256000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
				}

				// Clocks jump an hour at UTC 612021024000000000, so local ticks in
				// [612021312000000000, 612021348000000000) never occur. This boundary sits at the
				// gap's end, so gap times subtract 8 hours; for example 612021330000000000 maps to
				// 612021042000000000, which UtcToLocal turns into a time one hour later.
				if (ticks < 612021348000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
				}

				// Local ticks below 612124956000000000 are unambiguous 9-hour time; the next
				// branch handles the hour that repeats.
				if (ticks < 612124956000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
				}

				// Local ticks in [612124956000000000, 612124992000000000) occur twice when the
				// 9-hour offset ends. This branch picks the 9-hour offset, the earlier instant;
				// for example 612124970000000000 yields 612124646000000000, just before the change
				// at 612124668000000000.
				if (ticks < 612124992000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
				}

				if (ticks < 612268452000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
				}

				if (ticks < 612440316000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
				}

				if (ticks < 612440352000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
				}

				// Covers local times up to 626405184000000000; the pair of 8-hour boundaries it
				// spans produces no gap or overlap.
				return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
						// Offset = 28800, IsDST = false, Abbrev = CST-8
			}

			// The next block resolves local times up to 627442884000000000, with each repeated
			// hour again handled by a pair of boundaries one hour apart.
			if (ticks < 627442884000000000L)
			{
				if (ticks < 626511492000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
				}

				if (ticks < 626626332000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
				}

				// Second of a pair 36,000,000,000 ticks apart: the repeated hour before
				// 626626368000000000 uses the 9-hour offset.
				if (ticks < 626626368000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
				}

				if (ticks < 626807844000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
				}

				if (ticks < 626940828000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
				}

				if (ticks < 626940864000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
				}

				if (ticks < 627122340000000000L)
						{// Offset = 28800, IsDST = false, Abbrev = CST-8
					return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
				}

				if (ticks < 627255324000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
				}

				if (ticks < 627255360000000000L)
						{// Offset = 32400, IsDST = true, Abbrev = CDT-9
					return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
				}

				return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
						// Offset = 28800, IsDST = false, Abbrev = CST-8
			}

			// Beyond the nested blocks, the remaining boundaries are checked in a flat sequence
			// with the same gap and overlap handling.
			if (ticks < 627575868000000000L)
					{// Offset = 32400, IsDST = true, Abbrev = CDT-9
				return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
			}

			if (ticks < 627575904000000000L)
					{// Offset = 32400, IsDST = true, Abbrev = CDT-9
				return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
			}

			if (ticks < 627757380000000000L)
					{// Offset = 28800, IsDST = false, Abbrev = CST-8
				return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
			}

			if (ticks < 627890364000000000L)
					{// Offset = 32400, IsDST = true, Abbrev = CDT-9
				return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
			}

			if (ticks < 627890400000000000L)
					{// Offset = 32400, IsDST = true, Abbrev = CDT-9
				return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
			}

			if (ticks < 628071876000000000L)
					{// Offset = 28800, IsDST = false, Abbrev = CST-8
				return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
			}

			if (ticks < 628204860000000000L)
					{// Offset = 32400, IsDST = true, Abbrev = CDT-9
				return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
			}

			// The last repeated hour ends at 628204896000000000; from there the 8-hour offset
			// applies with no upper limit.
			if (ticks < 628204896000000000L)
					{// Offset = 32400, IsDST = true, Abbrev = CDT-9
				return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
			}

			return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
						// Offset = 28800, IsDST = false, Abbrev = CST-8
		}
		#endregion

		#region DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		/// <summary>
		/// Returns the first boundary strictly after the given instant at which the offset actually
		/// changes, always as a Utc DateTime.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Both Local and Unspecified inputs are read as this zone's wall time, not the
			// machine's, and go through LocalToUtc. A gap time is therefore first moved by the
			// 8-hour rule described there.
			if (current.Kind != DateTimeKind.Utc)
				current = ((ITimeConverter)this).LocalToUtc(current);

			long ticks = current.Ticks;

			// Comparisons are strict, so an instant exactly on a boundary returns the following
			// boundary, not itself.
			if (ticks < 627122016000000000L)
			{
				if (ticks < 599581148570000000L)
				{
					return new DateTime(599581148570000000L, DateTimeKind.Utc);
				}

				if (ticks < 612021024000000000L)
				{
					return new DateTime(612021024000000000L, DateTimeKind.Utc);
				}

				if (ticks < 612124668000000000L)
				{
					return new DateTime(612124668000000000L, DateTimeKind.Utc);
				}

				if (ticks < 612268128000000000L)
				{
					return new DateTime(612268128000000000L, DateTimeKind.Utc);
				}

				if (ticks < 612440028000000000L)
				{
					return new DateTime(612440028000000000L, DateTimeKind.Utc);
				}

				// Boundaries where the offset stays at 8 hours, such as 614728800000000000 and
				// 626404896000000000, are skipped: from 612440028000000000 the next result is
				// 626511168000000000.
				if (ticks < 626511168000000000L)
				{
					return new DateTime(626511168000000000L, DateTimeKind.Utc);
				}

				if (ticks < 626626044000000000L)
				{
					return new DateTime(626626044000000000L, DateTimeKind.Utc);
				}

				if (ticks < 626807520000000000L)
				{
					return new DateTime(626807520000000000L, DateTimeKind.Utc);
				}

				if (ticks < 626940540000000000L)
				{
					return new DateTime(626940540000000000L, DateTimeKind.Utc);
				}

				return new DateTime(627122016000000000L, DateTimeKind.Utc);
			}

			if (ticks < 627255036000000000L)
			{
				return new DateTime(627255036000000000L, DateTimeKind.Utc);
			}

			if (ticks < 627442560000000000L)
			{
				return new DateTime(627442560000000000L, DateTimeKind.Utc);
			}

			if (ticks < 627575580000000000L)
			{
				return new DateTime(627575580000000000L, DateTimeKind.Utc);
			}

			if (ticks < 627757056000000000L)
			{
				return new DateTime(627757056000000000L, DateTimeKind.Utc);
			}

			if (ticks < 627890076000000000L)
			{
				return new DateTime(627890076000000000L, DateTimeKind.Utc);
			}

			if (ticks < 628071552000000000L)
			{
				return new DateTime(628071552000000000L, DateTimeKind.Utc);
			}

			if (ticks < 628204572000000000L)
			{
				return new DateTime(628204572000000000L, DateTimeKind.Utc);
			}

			// Past the last offset change this fixed instant is returned for every later input. It
			// equals the last entry of the UTC threshold list, 6216796800 seconds under the
			// conversion described there, so the result no longer moves forward.
			return new DateTime(642814848000000000L, DateTimeKind.Utc);
		}
		#endregion

		#endregion
		#region ITimeZoneThresholdInfoProvider members

		#region TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		/// <summary>
		/// Lazily created with a check outside the lock and a second check inside, so concurrent
		/// first callers build only one object and later calls skip the lock.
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
							_infoObj = new TimeZoneThresholdInfo(this);
					}
				}

				return _infoObj;
			}
		}
		#endregion

		#region IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		/// <summary>
		/// Builds the UTC list on first use with the same double check and then returns that single
		/// read-only instance to every caller.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			if (_utcThresholds == null)
			{
				lock (_lockUtcObj)
				{
					if (_utcThresholds == null)
						_utcThresholds = InitializeUtcThresholds();
				}
			}

			return _utcThresholds;
		}
		#endregion

		#region IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		/// <summary>
		/// Same lazy pattern as GetUtcThresholds, for the list that LocalToUtc's boundaries
		/// correspond to.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			if (_localThresholds == null)
			{
				lock (_lockLocalObj)
				{
					if (_localThresholds == null)
						_localThresholds = InitializeLocalThresholds();
				}
			}

			return _localThresholds;
		}
		#endregion

		#region ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		/// <summary>
		/// Each entry gives the offset in force up to, but not including, its time in seconds.
		/// Those seconds equal the tick boundaries used by UtcToLocal divided by 10,000,000, minus
		/// 58,064,688,000: 611887968000000000 becomes 61188796800, then 3124108800. Entries must
		/// stay in ascending order to match the if-chains.
		/// </summary>
		static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			var list = new List<ITimeZoneThreshold>();

			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			// A fresh offsets list per entry keeps entries from sharing or mutating each other's
			// offset collections.
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(29143, "LMT"));
			// 1893426857 corresponds to the first UtcToLocal boundary, 599581148570000000 ticks.
			threshold = new TimeZoneThreshold(1893426857L, offsets);
						// Offset = 29143, IsDST = false, Abbrev = LMT
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			// Consecutive entries with the same 28800 offset still appear as separate thresholds,
			// matching the duplicate branches in UtcToLocal.
			threshold = new TimeZoneThreshold(3124108800L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(3137414400L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			// A 32400 entry marks the span ending at 3147778800, which is 612124668000000000 in
			// ticks.
			threshold = new TimeZoneThreshold(3147778800L, offsets);
						// Description = CDT-9

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(3162124800L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(3179314800L, offsets);
						// Description = CDT-9

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(3408192000L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4575801600L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4586428800L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4597916400L, offsets);
						// Description = CDT-9

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4616064000L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4629366000L, offsets);
						// Description = CDT-9

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4647513600L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4660815600L, offsets);
						// Description = CDT-9

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4679568000L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4692870000L, offsets);
						// Description = CDT-9

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4711017600L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4724319600L, offsets);
						// Description = CDT-9

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4742467200L, offsets);
						// Description = CST-8

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4755769200L, offsets);
						// Description = CDT-9

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			// The last entry ends at 6216796800, which is the instant GetNextDSTChange returns
			// once no later change exists.
			threshold = new TimeZoneThreshold(6216796800L, offsets);
						// Description = CST-8

			list.Add(threshold);

			// The ReadOnlyCollection wrapper keeps callers from adding to or removing from the
			// cached list, since the same instance is shared.
			return new ReadOnlyCollection<ITimeZoneThreshold>(list);
		}
		#endregion

		#region ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		/// <summary>
		/// Local entries follow the same ascending, end-exclusive rule in local seconds. Each
		/// offset change adds a one-hour entry carrying two offsets for times that occur twice,
		/// while a skipped hour gets no entry of its own.
		/// </summary>
		static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var list = new List<ITimeZoneThreshold>();

			List<ITimeZoneOffset> offsets;
			ITimeZoneThreshold threshold;

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(29143, "LMT"));
			// 1893455657 is 1893426857 plus 28800, the same shifted boundary LocalToUtc uses for
			// the end of the 29143-second span.
			threshold = new TimeZoneThreshold(1893455657L, offsets);
						// Offset = 29143, IsDST = false, Abbrev = LMT
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(3124137600L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			// This entry ends at 3137446800, the end of the skipped hour, so local times inside
			// the gap are listed under the 28800 offset, as in LocalToUtc.
			threshold = new TimeZoneThreshold(3137446800L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			// Ends at 3147807600; local times before it have only the 32400 offset.
			threshold = new TimeZoneThreshold(3147807600L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			// Local seconds in [3147807600, 3147811200) occur twice, so both offsets are listed.
			// The 32400 one comes first, matching LocalToUtc's choice of the earlier instant.
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(3147811200L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(3162157200L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(3179343600L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(3179347200L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(3408220800L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			// An unchanged 28800 boundary needs no gap or overlap entry; the local value is simply
			// the UTC one plus 28800.
			threshold = new TimeZoneThreshold(4575830400L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4586461200L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4597945200L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4597948800L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4616096400L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4629394800L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4629398400L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4647546000L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4660844400L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4660848000L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4679600400L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4692898800L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			// Another repeated hour, [4692898800, 4692902400), again listed with 32400 first.
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4692902400L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4711050000L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4724348400L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4724352000L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4742499600L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			threshold = new TimeZoneThreshold(4755798000L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(32400, "CDT-9"));
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			threshold = new TimeZoneThreshold(4755801600L, offsets);

			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(28800, "CST-8"));
			// Last entry, 6216796800 plus 28800; later local times fall beyond the list, while
			// LocalToUtc still subtracts 8 hours for them.
			threshold = new TimeZoneThreshold(6216825600L, offsets);

			list.Add(threshold);

			// Wrapped read-only for the same reason as the UTC list, since GetLocalThresholds
			// hands one cached instance to all callers.
			return new ReadOnlyCollection<ITimeZoneThreshold>(list);
		}
		#endregion

		#endregion
	}
}
