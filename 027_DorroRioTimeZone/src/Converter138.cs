/*
 * Converts DateTime values between UTC and local time for the zone named Asia/Tashkent, and
 * reports when the UTC offset next changes, using tick boundaries written directly into nested
 * if/else chains. UtcToLocal and LocalToUtc each walk their own ascending list of boundaries and
 * add or subtract one of four offsets: 16631, 18000, 21600 or 25200 seconds, held as ticks at
 * 10,000,000 per second. GetNextDSTChange uses the UtcToLocal boundaries but returns the boundary
 * itself, and it first passes any non-UTC input through LocalToUtc. The same history is also
 * exposed as two read-only threshold lists, one for UTC and one for local time, each built lazily
 * under its own lock. A threshold's seconds value lines up with a tick boundary once 58064688000
 * is added and the sum is scaled to ticks; for example, 2823361200 becomes 60888049200 seconds,
 * which is 608880492000000000 ticks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone {
	
	/// <summary>
	/// Holds no per-call state: the three conversion methods read only constants, and the only
	/// fields are the lazily filled caches for the two threshold lists and the info object.
	/// </summary>
	internal sealed class Converter138
		: ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		#region UTC -> Local conversion
		
		/// <summary>
		/// Finds the half-open range [previous boundary, boundary) that holds utc.Ticks and adds
		/// that range's offset. The input Kind is not checked, and the result is always
		/// Unspecified. Example: 625000000000000000 fails the tests against 606944281690000000,
		/// 608880492000000000 and 624905064000000000 but is below 625063140000000000, so
		/// 252000000000 ticks (7 hours) are added, giving 625000252000000000.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc) {
			var ticks = utc.Ticks;
			// This outer test and the one for 627581808000000000 split the boundaries into groups,
			// so a value passes at most about a dozen comparisons instead of testing every
			// boundary in order.
			if (ticks < 626009328000000000L) {
				if (ticks < 606944281690000000L) {
					// 166310000000 ticks is 16631 seconds, the offset of the first "LMT" UTC
					// threshold, which ends at 2629740169.
					return new DateTime(ticks + 166310000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 608880492000000000L) {
					// From here the offset is 18000 seconds (5 hours), which matches the "TAST-5"
					// threshold entry.
					return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 624905064000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 625063140000000000L) {
					// From here the ranges alternate between 6 hours and 7 hours, one boundary per
					// switch, in step with the alternating TAST-6 and TASST-7 threshold entries.
					return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 625220424000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 625378500000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 625535784000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 625693860000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 625852008000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
				}
				else {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
				}
			}
			else if (ticks < 627581808000000000L) {
				// This is the second group, and it continues the same 6 h / 7 h alternation up to
				// 627581808000000000.
				if (ticks < 626166576000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 626323824000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 626481072000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 626638320000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 626795568000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 626952816000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 627110064000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 627267312000000000L) {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
				}
				else if (ticks < 627424560000000000L) {
					return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
				}
				else {
					return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
				}
			}
			else if (ticks < 627739056000000000L) {
				return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
			}
			else if (ticks < 627902352000000000L) {
				// The last 7-hour range ends at 627902352000000000, which is the point where
				// GetNextDSTChange moves to the 628216884000000000 boundary.
				return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
			}
			else if (ticks < 628059600000000000L) {
				// This branch and the next two all add 6 hours. Their boundaries match the TAST-6,
				// TASST-6 and UZST-6 threshold entries, where only the name changes and the offset
				// stays the same.
				return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
			}
			else if (ticks < 628192584000000000L) {
				return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
			}
			else if (ticks < 628216884000000000L) {
				return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
			}
			else {
				// Any value at or after 628216884000000000 gets the final 5-hour offset, with no
				// upper limit.
				return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
			}
		}
		
		#endregion
		#region Local -> UTC conversion
		
		/// <summary>
		/// Works like UtcToLocal but with boundaries on local ticks, and it subtracts the offset.
		/// Each place where the offset drops (7 h to 6 h, or 6 h to 5 h) gets an extra window of
		/// 36000000000 ticks (one hour), in which local times occur twice. That window always
		/// subtracts the larger, earlier offset. The result is always Kind Utc, whatever the input
		/// Kind was.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local) {
			var ticks = local.Ticks;
			if (ticks < 625694076000000000L) {
				if (ticks < 606944461690000000L) {
					// DateTime rejects negative ticks, so the clamp keeps very early local values
					// from going below zero after the 16631-second subtraction.
					return new DateTime(Math.Max(ticks - 166310000000L, 0L), DateTimeKind.Utc);
				}
				else if (ticks < 608880708000000000L) {
					return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 624905316000000000L) {
					// Local times in the hour skipped when the offset rises are still treated as 6
					// hours. For example, local 624905300000000000 gives UTC 624905084000000000,
					// which is past the UTC boundary 624905064000000000, so passing it back
					// through UtcToLocal adds 7 hours and does not return the original value.
					return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625063356000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625063392000000000L) {
					// This is the repeated hour [625063356000000000, 625063392000000000). Example:
					// local 625063370000000000 minus 7 hours is 625063118000000000, which lies
					// before the UTC boundary 625063140000000000, so this is the first of the two
					// readings.
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625220676000000000L) {
					// After the repeated hour ends, local times map back with 6 hours, matching
					// the two-offset "TASST-7"/"TAST-6" entry in the local threshold list.
					return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625378716000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625378752000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625536036000000000L) {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
				}
				else {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
			}
			else if (ticks < 626638572000000000L) {
				// Inside each group the pattern repeats in threes: a boundary where 7 hours
				// starts, a boundary for the start of the repeated hour, and a boundary for its
				// end.
				if (ticks < 625694112000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625852260000000000L) {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626009544000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626009580000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626166828000000000L) {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626324040000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626324076000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626481324000000000L) {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
				}
				else {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
			}
			else if (ticks < 627739308000000000L) {
				if (ticks < 626795820000000000L) {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626953032000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626953068000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627110316000000000L) {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627267528000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627267564000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627424812000000000L) {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627582024000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627582060000000000L) {
					return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
				}
				else {
					return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
				}
			}
			else if (ticks < 627902568000000000L) {
				return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 627902604000000000L) {
				return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 628059816000000000L) {
				return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 628192800000000000L) {
				// These 6-hour ranges follow the name-only local thresholds. The pair ending at
				// 628217100000000000 is the repeated hour where 6 hours drops to 5.
				return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 628217064000000000L) {
				return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 628217100000000000L) {
				return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
			}
			else {
				// Any local value at or after 628217100000000000 is converted with the final
				// 5-hour offset.
				return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
			}
		}
		
		#endregion
		#region Next DST change
		
		/// <summary>
		/// Returns the first UTC boundary strictly later than the given instant, and always returns
		/// Kind Utc. An input exactly on a boundary gets the next boundary. For example,
		/// 625063140000000000 fails the "&lt; 625063140000000000" test and returns
		/// 625220424000000000.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
			if (current.Kind != DateTimeKind.Utc) {
				// Both Local and Unspecified values go through LocalToUtc. UtcToLocal returns
				// Unspecified, so its output is read here as local time.
				current = ((ITimeConverter)this).LocalToUtc(current);
			}
			var ticks = current.Ticks;
			if (ticks < 626009328000000000L) {
				if (ticks < 606944281690000000L) {
					// The boundaries returned here match the UtcToLocal boundaries, apart from the
					// gaps noted below.
					return new DateTime(606944281690000000L, DateTimeKind.Utc);
				}
				else if (ticks < 608880492000000000L) {
					return new DateTime(608880492000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 624905064000000000L) {
					return new DateTime(624905064000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625063140000000000L) {
					return new DateTime(625063140000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625220424000000000L) {
					return new DateTime(625220424000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625378500000000000L) {
					return new DateTime(625378500000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625535784000000000L) {
					return new DateTime(625535784000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625693860000000000L) {
					return new DateTime(625693860000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 625852008000000000L) {
					return new DateTime(625852008000000000L, DateTimeKind.Utc);
				}
				else {
					return new DateTime(626009328000000000L, DateTimeKind.Utc);
				}
			}
			else if (ticks < 627581808000000000L) {
				if (ticks < 626166576000000000L) {
					return new DateTime(626166576000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626323824000000000L) {
					return new DateTime(626323824000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626481072000000000L) {
					return new DateTime(626481072000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626638320000000000L) {
					return new DateTime(626638320000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626795568000000000L) {
					return new DateTime(626795568000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 626952816000000000L) {
					return new DateTime(626952816000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627110064000000000L) {
					return new DateTime(627110064000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627267312000000000L) {
					return new DateTime(627267312000000000L, DateTimeKind.Utc);
				}
				else if (ticks < 627424560000000000L) {
					return new DateTime(627424560000000000L, DateTimeKind.Utc);
				}
				else {
					return new DateTime(627581808000000000L, DateTimeKind.Utc);
				}
			}
			else if (ticks < 627739056000000000L) {
				return new DateTime(627739056000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 627902352000000000L) {
				// From 627902352000000000 the next result is 628216884000000000. This skips
				// 628059600000000000 and 628192584000000000, where UtcToLocal keeps the same
				// 6-hour offset on both sides.
				return new DateTime(627902352000000000L, DateTimeKind.Utc);
			}
			else if (ticks < 628216884000000000L) {
				return new DateTime(628216884000000000L, DateTimeKind.Utc);
			}
			else {
				// The result for any instant at or after 628216884000000000 is this fixed value.
				// It corresponds to the final "UZT-5" UTC threshold, 6216807600, using the
				// constant given above.
				return new DateTime(642814956000000000L, DateTimeKind.Utc);
			}
		}
		
		#endregion
		#region UTC Thresholds
		
		/// <summary>
		/// Lock used only to guard the first build of _utcThresholds.
		/// </summary>
		private readonly object _lockUtcObj = new object();
		/// <summary>
		/// Stays null until the first call to GetUtcThresholds. After that it holds the same
		/// read-only list for the lifetime of the instance.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		
		/// <summary>
		/// Any number of callers share one list. The inner null check stops a second build when two
		/// threads both find the field null before taking the lock.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
			// Perform lazily-initialized double-checked locking for thread-safety.
			if (_utcThresholds == null) {
				lock (_lockUtcObj) {
					if (_utcThresholds == null) {
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}
			return _utcThresholds;
		}
		
		/// <summary>
		/// Builds an ascending list of thresholds in seconds. Each entry's offset applies until its
		/// threshold value, which matches UtcToLocal, where a range ends at its boundary. Every
		/// entry carries exactly one offset, because a UTC instant has only one local reading.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
			var thresholds = new List<ITimeZoneThreshold>();
			var offsets = new List<ITimeZoneOffset>();
			
			// The offset is given in seconds; 16631 here equals the 166310000000-tick offset that
			// UtcToLocal applies before its first boundary.
			offsets.Add(new TimeZoneOffset(16631, "LMT"));
			var threshold = new TimeZoneThreshold(2629740169L, offsets);
			thresholds.Add(threshold);
			
			// A new list is created for each threshold, so no two thresholds are given the same
			// list object.
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "TAST-5"));
			threshold = new TimeZoneThreshold(2823361200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			// The 6-hour period ends where the 7-hour "TASST-7" period begins, at 4425818400, and
			// from then on the entries alternate.
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4425818400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4441626000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4457354400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4473162000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4488890400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4504698000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4520512800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4536244800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4551969600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4567694400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4583419200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4599144000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4614868800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4630593600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4646318400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4662043200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4677768000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4693492800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4709217600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4725547200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4741272000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TASST-6"));
			// The offset stays at 21600 and only the name changes, so UtcToLocal adds 6 hours on
			// both sides of this point and GetNextDSTChange passes over it.
			threshold = new TimeZoneThreshold(4754570400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "UZST-6"));
			threshold = new TimeZoneThreshold(4757000400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "UZT-5"));
			// This is the last real change, from 6 hours to 5. It lines up with the UtcToLocal
			// boundary 628216884000000000, because 4757000400 plus 58064688000 is 62821688400
			// seconds.
			threshold = new TimeZoneThreshold(4765114800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "UZT-5"));
			// The final entry keeps the same 18000 seconds. Its value closes the list and is the
			// point GetNextDSTChange returns for late instants.
			threshold = new TimeZoneThreshold(6216807600L, offsets);
			thresholds.Add(threshold);
			// The list is wrapped so that callers get a read-only view and cannot add or remove
			// thresholds.
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}
		
		#endregion
		#region Local Thresholds
		
		/// <summary>
		/// Separate lock, so that building the local list never waits on the UTC list build.
		/// </summary>
		private readonly object _lockLocalObj = new object();
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		
		/// <summary>
		/// Uses the same double-checked pattern as GetUtcThresholds, applied to the local list.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
			// Perform lazily-initialized double-checked locking for thread-safety.
			if (_localThresholds == null) {
				lock (_lockLocalObj) {
					if (_localThresholds == null) {
						_localThresholds = InitializeLocalThresholds();
					}
				}
			}
			return _localThresholds;
		}
		
		/// <summary>
		/// Uses the same layout as the UTC list, but the values are local seconds. A local
		/// threshold equals the matching UTC threshold plus the offset in force just after it when
		/// the offset rises, and plus the new (smaller) offset when it falls.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
			var thresholds = new List<ITimeZoneThreshold>();
			var offsets = new List<ITimeZoneOffset>();
			
			offsets.Add(new TimeZoneOffset(16631, "LMT"));
			// 2629758169 is the UTC threshold 2629740169 plus 18000 seconds, the "TAST-5" offset
			// that follows it.
			var threshold = new TimeZoneThreshold(2629758169L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "TAST-5"));
			threshold = new TimeZoneThreshold(2823382800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			// 4425843600 is 4425818400 plus 25200. The local hour skipped when the offset rises
			// from 6 to 7 therefore still counts as TAST-6 here.
			threshold = new TimeZoneThreshold(4425843600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			// Ends 21600 seconds after the UTC threshold 4441626000, which is where the repeated
			// hour begins once the offset falls back to 6 hours.
			threshold = new TimeZoneThreshold(4441647600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			// Local times in [4441647600, 4441651200) occur twice, so this entry lists both
			// offsets, the earlier 7-hour one first. LocalToUtc resolves this same window by
			// subtracting 7 hours.
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4441651200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			// After the repeated hour, only the 6-hour offset applies, until the next rise to 7
			// hours.
			threshold = new TimeZoneThreshold(4457379600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4473183600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4473187200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4488915600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4504719600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4504723200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4520538000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4536266400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4536270000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4551994800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4567716000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4567719600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4583444400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4599165600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4599169200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4614894000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4630615200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4630618800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4646343600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4662064800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4662068400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4677793200L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4693514400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4693518000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4709242800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			threshold = new TimeZoneThreshold(4725568800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(25200, "TASST-7"));
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4725572400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TAST-6"));
			threshold = new TimeZoneThreshold(4741293600L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "TASST-6"));
			// Only the name changes here and the offset stays at 21600, so no local time is
			// skipped or repeated, and this entry has a single offset.
			threshold = new TimeZoneThreshold(4754592000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "UZST-6"));
			threshold = new TimeZoneThreshold(4757018400L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(21600, "UZST-6"));
			// The final change, from 6 hours to 5 hours, gives the repeated hour [4757018400,
			// 4757022000). It matches the LocalToUtc window that ends at 628217100000000000.
			offsets.Add(new TimeZoneOffset(18000, "UZT-5"));
			threshold = new TimeZoneThreshold(4757022000L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "UZT-5"));
			threshold = new TimeZoneThreshold(4765132800L, offsets);
			thresholds.Add(threshold);
			
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(18000, "UZT-5"));
			// 6216825600 is the last UTC threshold, 6216807600, plus 18000 seconds, so the closing
			// entries of the two lists match.
			threshold = new TimeZoneThreshold(6216825600L, offsets);
			thresholds.Add(threshold);
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}
		
		#endregion
		#region IDs

		/// <summary>
		/// The fixed identifier string "138" returned for this converter.
		/// </summary>
		public string TimeZoneId {
			get { return "138"; }
		}
		
		/// <summary>
		/// The zone name is the IANA tz database identifier whose history the tables above encode.
		/// </summary>
		public string TimeZoneName {
			get { return "Asia/Tashkent"; }
		}
		
		#endregion
		#region Threshold Info
		
		/// <summary>
		/// Lock used only to guard the first creation of _infoObj.
		/// </summary>
		private readonly object _lockInfoObj = new object();
		private TimeZoneThresholdInfo _infoObj;
		
		/// <summary>
		/// Creates a single TimeZoneThresholdInfo per converter the first time it is read, and uses
		/// the same double-checked locking as the threshold lists.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
			get {
				if (_infoObj == null) {
					lock (_lockInfoObj) {
						if (_infoObj == null) {
							// Passes this instance to the constructor, so the info object is tied
							// to this converter's threshold providers.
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
