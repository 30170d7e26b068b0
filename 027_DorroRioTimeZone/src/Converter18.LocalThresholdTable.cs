/*
 * Builds a fixed, ordered table for Converter18 in which each entry pairs one numeric threshold
 * with a list of one or two offsets, each offset given as a seconds value and a short label.
 * InitializeLocalThresholds appends the entries to a List in ascending threshold order, from
 * 1356998400 up to 6216825600, and at the end wraps that list in a ReadOnlyCollection, so the
 * caller can read entries but cannot add, remove or replace them. The method takes no arguments
 * and reads or writes no fields, and every call builds new offset, list and threshold objects.
 * Each two-offset entry lies exactly 3600 above an entry that holds only its first offset and
 * lists the larger offset first. The entry after it holds only its second offset.
 */
namespace DorroRio.TimeZone
{
	/// <summary>
	/// Class that converts between Coordinated Universal Time (UTC) and a user's local time.
	/// </summary>
	internal sealed partial class Converter18 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Produces the whole table in one straight run with no loops, branches or inputs, so the
		/// literals alone fix the result; two calls give equal data held in separate objects. Every
		/// block below repeats four steps: a new offset list, one or two Add calls, a
		/// TimeZoneThreshold built from a literal and that list, then an Add to localThresholds. If
		/// the last step is left out, that entry silently disappears, because nothing afterward
		/// checks the count or the sequence.
		/// </summary>
		private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeLocalThresholds()
		{
			// Keeps entries in exactly the order they are appended, and the returned collection
			// exposes that order unchanged, because nothing in this method sorts, merges,
			// deduplicates or validates them. A new entry must therefore be placed by hand between
			// its neighbours. For example, a threshold of 2400000000 would belong after 2393110800
			// and before 2403475200.
			var localThresholds = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
			// Reassigned to a brand-new List before each entry. Because a fresh instance is made
			// every time instead of being cleared and refilled, later Add calls in this method can
			// never reach a list already handed to an earlier threshold, whether or not the
			// threshold keeps the list it receives.
			System.Collections.Generic.List<DorroRio.ITimeZoneOffset> applicableTimeZoneOffsets;
			// Holds only the entry most recently built, between its construction and the Add into
			// localThresholds. It carries nothing from one block to the next, so each block must
			// assign it before adding it, or the previous entry would be appended a second time.
			DorroRio.ITimeZoneThreshold timeZoneThreshold;
			// First entry, a single offset of -2205. The trailing note checks out as -(36 × 60 +
			// 45) = -(2160 + 45) = -2205, so the first TimeZoneOffset argument counts seconds. It
			// may be negative and need not be a whole number of minutes.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-2205, "LMT")); // -00:36:45
			// 1356998400 is the smallest threshold in the table and the only one that fits in a
			// 32-bit int, whose limit is 2147483647. Every later literal is larger, which bears on
			// the parameter type of this constructor, as shown at 4299181200.
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(1356998400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// The second entry repeats the same -2205 value under the same label, so the seconds
			// value does not change between 1356998400 and 2240527005; the two entries differ only
			// in threshold. The gap between them is 2240527005 − 1356998400 = 883528605, the
			// widest gap between neighbours anywhere in the table.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(-2205, "LMT")); // -00:36:45
			// 2240527005 is above int.MaxValue, so C# gives this literal the type uint. It is also
			// the only threshold here that does not end in 00. It equals 2240524800 + 2205, where
			// 2240524800 = 622368 × 3600 and 2205 is the size of the -2205 offset above.
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2240527005, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// First change in the seconds value: −2205 becomes 0, a step of 0 − (−2205) = +2205.
			// The threshold 2381356800 comes 2381356800 − 2240527005 = 140829795 after the
			// previous one and is a whole multiple of 86400 (27562 × 86400). By contrast,
			// 2240527005 leaves a remainder of 2205 when divided by 3600.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2381356800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// First entry with 3600. Most of what follows comes in groups of three: a single
			// larger offset, a two-offset entry exactly 3600 later, then a single smaller offset.
			// This first group is 2393107200, then 2393107200 + 3600 = 2393110800, then
			// 2403475200, with 3600 as the larger offset and 0 as the smaller. It starts
			// 2393107200 − 2381356800 = 11750400 = 136 × 86400 after the first 0 entry.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2393107200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// Two offsets in one entry, with the larger (3600) listed before the smaller (0). That
			// order holds for every two-offset entry in the table, including the 7200-and-3600
			// ones. A reader of the list by position therefore finds the offset of the preceding
			// single entry first and the offset of the following single entry second.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			// 2393110800 − 2393107200 = 3600, which equals the gap between the two offsets this
			// entry lists (3600 − 0). Every two-offset entry keeps this relation. Its distance
			// from its predecessor equals the gap between its own two offsets, and every such gap
			// in this table is 3600.
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2393110800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// Single 0 again. The span from the two-offset entry to here is 2403475200 −
			// 2393110800 = 10364400, which is 2879 × 3600, far longer than the 3600 span just
			// before it.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			// 2403475200 is 27818 × 86400. The next single 0 entry, at 2435097600, follows after
			// 31622400 = 366 × 86400, and the one after that, at 2466547200, after 31449600 = 364
			// × 86400. Spacing between like entries is close to one value but is not a fixed
			// constant.
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2403475200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// The second group opens 2423170800 − 2393107200 = 30063600 after the first group's
			// 3600 entry. Unlike 2393107200, which divides evenly by 86400, 2423170800 does not:
			// 28045 × 86400 = 2423088000, which leaves 82800, that is 86400 − 3600.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2423170800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// Pair at 2423174400 = 2423170800 + 3600. A new pair should keep the same
			// larger-then-smaller order and sit 3600 after a single entry holding its first
			// offset, so that it matches every other pair here.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2423174400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2435097600 closes the second group. It is a whole multiple of 86400 (28184 × 86400),
			// like the 0 entry at 2403475200 before it.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2435097600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// Third group. Its 3600 entry sits 2454706800 − 2423170800 = 31536000 = 365 × 86400
			// after the previous 3600 entry. Divided by 86400, 2454706800 again leaves 82800, the
			// same as 2423170800.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2454706800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// Each block creates its own TimeZoneOffset instances even when the seconds value and
			// label repeat those of an earlier entry, so no two entries share an offset object.
			// Here 2454710400 = 2454706800 + 3600.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2454710400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2466547200 − 2435097600 = 31449600 = 364 × 86400 between successive single 0
			// entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2466547200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2486242800 − 2454706800 = 31536000 = 365 × 86400, the same step as between the
			// previous two 3600 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2486242800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2486246400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2498169600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2517865200 − 2486242800 = 31622400 = 366 × 86400. The steps between successive 3600
			// entries so far are 365, 365 and 366 multiples of 86400, so no single fixed increment
			// reproduces them.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2517865200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2517868800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2529705600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2549401200 − 2517865200 = 31536000 = 365 × 86400. The pair after this entry, at
			// 2549404800, is followed by a much longer gap than the earlier pairs.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2549401200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2549404800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// This 0 entry follows the pair at 2549404800 after 2628460800 − 2549404800 = 79056000
			// = 915 × 86400, with no 3600 entry between them. Measured from the previous 0 entry
			// at 2529705600, the gap is 98755200 = 1143 × 86400.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2628460800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2644095600 − 2628460800 = 15634800 from the 0 entry to this 3600 entry. That is
			// shorter than the steps of about 31.5 million seen between the earlier groups.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2644095600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2644099200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2691619200 follows the pair at 2644099200 after 47520000 = 550 × 86400, again with
			// no 3600 entry in between.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2691619200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2706130800 − 2691619200 = 14511600. The same span appears later between 2849472000
			// and 2863983600.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2706130800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2706134400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2722464000 − 2706134400 = 16329600 = 189 × 86400 from the pair to this 0 entry.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2722464000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2737580400 − 2706130800 = 31449600 = 364 × 86400 between consecutive 3600 entries.
			// This step becomes by far the most common one further down.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2737580400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2737584000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2754518400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2769634800 − 2737580400 = 32054400 = 371 × 86400, the longer step that appears now
			// and then among the 364 × 86400 ones.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2769634800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2769638400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2786572800 − 2754518400 = 32054400 as well, so the 0 entries take the 371 × 86400
			// step here, matching the step between the 3600 entries above.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2786572800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2801084400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2801088000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2849472000 − 2801088000 = 48384000 = 560 × 86400 from the pair to this 0 entry, with
			// no 3600 entry between them.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2849472000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2863983600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2863987200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2879712000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2895433200 − 2863983600 = 31449600 = 364 × 86400 between consecutive 3600 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2895433200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2895436800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2943216000 − 2895436800 = 47779200 = 553 × 86400, another long run from a pair to
			// the next 0 entry with nothing in between.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2943216000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2958937200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2958940800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 2974060800 − 2958940800 = 15120000 = 175 × 86400 from the pair to this 0 entry. The
			// spans in the next few groups are 16934400, 15724800, 15120000 and 16934400, each a
			// whole multiple of 86400.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2974060800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2990386800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(2990390400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3007324800 − 2990390400 = 16934400 = 196 × 86400.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3007324800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3021836400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3021840000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3037564800 − 3021840000 = 15724800 = 182 × 86400.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3037564800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3053286000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3053289600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3068409600 − 3053289600 = 15120000, the same 175 × 86400 span as at 2974060800.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3068409600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3084735600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3084739200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3101673600 − 3084739200 = 16934400, the same 196 × 86400 span as at 3007324800.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3101673600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3120418800 − 3084735600 = 35683200 = 413 × 86400 between consecutive 3600 entries,
			// longer than the usual 364 × 86400.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3120418800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3120422400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3128889600 − 3120422400 = 8467200 = 98 × 86400 from the pair to this 0 entry,
			// shorter than any earlier pair-to-0 span.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3128889600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3148239600 − 3120418800 = 27820800 = 322 × 86400 between consecutive 3600 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3148239600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3148243200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3163968000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3179775600 − 3148239600 = 31536000 = 365 × 86400.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3179775600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3179779200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3193603200 − 3179779200 = 13824000 = 160 × 86400. This 0 entry comes just before a
			// different group shape that uses 7200.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3193603200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3197232000 opens a longer cycle: 0, then 3600, then 7200, then pair (7200, 3600),
			// then 3600, then pair (3600, 0), then 0. This 3600 entry comes only 3197232000 −
			// 3193603200 = 3628800 = 42 × 86400 after the 0 entry. It is 37005 × 86400 exactly,
			// and the entry after it is the 7200 one rather than a pair.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3197232000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// First 7200 value, 2 × 3600. It comes 3206905200 − 3197232000 = 9673200 after the
			// 3600 entry. Like every entry where the seconds value rises, it holds only one
			// offset; two-offset entries appear only where the value falls.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "WEMT-2")); // 02:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3206905200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			// This pair combines 7200 and 3600 rather than 3600 and 0. Its distance from the
			// previous entry, 3206908800 − 3206905200 = 3600, still equals the gap between its two
			// offsets, 7200 − 3600.
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "WEMT-2")); // 02:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3206908800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// Back to a single 3600 entry, 3212953200 − 3206908800 = 6044400 after the
			// 7200-and-3600 pair, holding the pair's second offset.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3212953200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// The second pair of this cycle, (3600, 0), at 3212953200 + 3600 = 3212956800. Within
			// one cycle, the two pairs step the value down 7200 to 3600, then 3600 to 0.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3212956800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3225052800 − 3212956800 = 12096000 = 140 × 86400. This 0 entry ends the first of
			// four cycles that use 7200; those cycles start at 3197232000, 3228076800, 3260131200
			// and 3291580800.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3225052800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3228076800 − 3225052800 = 3024000 = 35 × 86400 after the 0 entry, which opens the
			// second 7200 cycle.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3228076800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3239564400 − 3228076800 = 11487600 to the second 7200 entry.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "WEMT-2")); // 02:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3239564400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3239568000 = 3239564400 + 3600, a (7200, 3600) pair shaped like the one at
			// 3206908800.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "WEMT-2")); // 02:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3239568000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3245007600 − 3239568000 = 5439600. The third and fourth cycles repeat this span
			// exactly, at 3276457200 − 3271017600 and 3307906800 − 3302467200. The first cycle
			// used 6044400 instead.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3245007600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3245011200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3256502400 − 3245011200 = 11491200 = 133 × 86400 from the (3600, 0) pair to this 0
			// entry.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3256502400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3260131200 − 3256502400 = 3628800 = 42 × 86400, the same short gap that came before
			// 3197232000.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3260131200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3271014000 − 3260131200 = 10882800 to the third 7200 entry. The fourth cycle repeats
			// this span exactly: 3302463600 − 3291580800 = 10882800.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "WEMT-2")); // 02:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3271014000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "WEMT-2")); // 02:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3271017600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3276457200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3276460800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3287952000 − 3276460800 = 11491200, the same span as in the second cycle.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3287952000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3291580800 − 3287952000 = 3628800 again, opening the fourth and last 7200 cycle.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3291580800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "WEMT-2")); // 02:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3302463600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "WEMT-2")); // 02:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3302467200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3307906800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3307910400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3321820800 − 3307910400 = 13910400 = 161 × 86400 closes the last 7200 cycle. From
			// the next entry on, until the CET entries, the groups go back to 3600, then pair,
			// then 0.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3321820800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3337542000 − 3321820800 = 15721200. Divided by 86400, 3337542000 leaves 82800, like
			// the earlier ordinary 3600 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3337542000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3337545600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3353281200 is the first 0 entry here that is not a multiple of 86400: 38811 × 86400
			// = 3353270400, which leaves 10800. The entry before it, 3321820800, is 38447 × 86400
			// exactly.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3353281200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3369002400 leaves 7200 when divided by 86400, instead of the 82800 left by
			// 3337542000. Its pair follows at 3369006000 as usual.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3369002400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3369006000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3384730800 − 3353281200 = 31449600 = 364 × 86400. From here on, both consecutive 0
			// entries and consecutive 3600 entries are mostly 31449600 apart, with an occasional
			// 32054400 = 371 × 86400 step.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3384730800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3400452000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3400455600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3416180400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3431901600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3431905200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3479079600 − 3431905200 = 47174400 = 546 × 86400 from the pair, with no 3600 entry
			// in between. Measured between 0 entries, the gap is 3479079600 − 3416180400 =
			// 62899200 = 2 × 31449600.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3479079600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3495405600 − 3431901600 = 63504000 = 735 × 86400 between these two 3600 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3495405600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3495409200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3511134000 − 3479079600 = 32054400 = 371 × 86400 between 0 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3511134000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3526855200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3526858800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3542583600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3558304800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3558308400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3574033200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3589754400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3589758000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3605482800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3621204000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3621207600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3636932400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3653258400 − 3621204000 = 32054400, one of the 371 × 86400 steps between 3600
			// entries. The steps before it in this stretch are all 31449600.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3653258400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3653262000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3668986800 − 3636932400 = 32054400, the matching 371 × 86400 step between 0 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3668986800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3684708000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3684711600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3700436400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3716157600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3716161200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3731886000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3747607200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3747610800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3763335600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3779056800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3779060400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3794785200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3810506400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3810510000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3826234800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3842560800 − 3810506400 = 32054400. The 0 entry after its pair, 3858289200, also
			// comes 32054400 after 3826234800.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3842560800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3842564400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3858289200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3874010400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3874014000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3889738800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3905460000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3905463600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3921188400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3936909600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3936913200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 3952638000 − 3921188400 = 31449600. This is the last 0 entry before a long stretch
			// with no entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(3952638000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// This entry comes 4283452800 − 3952638000 = 330814800 after the previous one, the
			// widest gap between neighbours except the first. It keeps the value 3600 but under
			// the label CET. Since 4283452800 is below 4294967295 (uint.MaxValue), this literal is
			// still typed uint.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "CET")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4283452800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			// Pair of CET and WET0, still 3600 over 0, at 4283452800 + 3600 = 4283456400. That is
			// the last threshold literal below 4294967295. Each label in this table always comes
			// with the same seconds value, and a new entry should keep that pairing.
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "CET")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4283456400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4299181200 is above uint.MaxValue (4294967295), so C# types this literal and every
			// later one as long. The TimeZoneThreshold constructor must therefore accept a 64-bit
			// integer, or a type that long converts to implicitly; narrowing it to int or uint
			// would stop these lines from compiling. The gap from the pair is 4299181200 −
			// 4283456400 = 15724800 = 182 × 86400.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4299181200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// WEST-1 returns with the same 3600 that CET carried. 4314902400 − 4283452800 =
			// 31449600, the usual step between entries with the larger value even though their
			// labels differ.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4314902400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4314906000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4331235600 − 4299181200 = 32054400 = 371 × 86400 between 0 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4331235600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4346956800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4346960400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4362685200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4378410000 − 4346956800 = 31453200, which is 31449600 + 3600. 4346956800 is 50312 ×
			// 86400 exactly, while 4378410000 leaves 3600, as do the 3600 entries after it at
			// 4409859600 and 4441309200.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4378410000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4378413600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4394134800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4409859600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4409863200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4425588000 − 4394134800 = 31453200, the same +3600 shift now applied to the 0
			// entries. Divided by 86400, 4394134800 leaves 3600 and 4425588000 leaves 7200.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4425588000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4441309200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4441312800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4457037600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4472758800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4472762400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4488490800 − 4457037600 = 31453200 again between 0 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4488490800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4504208400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4504212000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4519936800 − 4488490800 = 31446000, which is 31449600 − 3600. Not every step between
			// 0 entries is a whole number of 86400 units.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4519936800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4536262800 − 4504208400 = 32054400 = 371 × 86400 between 3600 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4536262800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4536266400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4551991200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4567712400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4567716000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4583440800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4599162000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4599165600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4614890400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4630611600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4630615200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4646340000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4662061200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4662064800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4677789600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4693510800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4693514400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4709239200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4725565200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4725568800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4741293600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4757014800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4757018400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4772743200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4788468000 − 4757014800 = 31453200. This is the last WEST-1 entry before the CET and
			// CEST groups.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4788468000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// CET at 4804196400, which is 15728400 after 4788468000. The seconds value stays 3600
			// and only the label changes from WEST-1, so this entry holds one offset and no pair
			// comes before it.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "CET")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4804196400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// CEST carries 7200, 4819917600 − 4804196400 = 15721200 later. The only other label
			// paired with 7200 in this table is WEMT-2.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "CEST")); // 02:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4819917600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// (CEST, CET) pair at 4819917600 + 3600 = 4819921200, the same 7200-over-3600 shape as
			// the WEMT-2 and WEST-1 pairs.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "CEST")); // 02:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "CET")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4819921200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4835646000 − 4819921200 = 15724800 = 182 × 86400 back to a single CET entry.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "CET")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4835646000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4851367200 − 4819917600 = 31449600 between CEST entries. CEST opens three groups, at
			// 4819917600, 4851367200 and 4882816800.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "CEST")); // 02:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4851367200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "CEST")); // 02:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "CET")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4851370800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "CET")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4867095600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "CEST")); // 02:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4882816800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(7200, "CEST")); // 02:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "CET")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4882820400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4899146400 − 4867095600 = 32050800, which is 32054400 − 3600, between CET entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "CET")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4899146400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// WEST-1 at 4917286800, which is 18140400 after the CET entry, with the same 3600
			// seconds. Again only the label changes and no pair appears. From here to the end, the
			// groups are WEST-1, then pair, then WET0.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4917286800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4917290400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4930596000 − 4917290400 = 13305600 = 154 × 86400 from the pair to this 0 entry.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4930596000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4948736400 − 4917286800 = 31449600. Divided by 86400, 4948736400 leaves 3600, while
			// the 0 entry 4962045600 below leaves 7200.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4948736400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4948740000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 4962045600 − 4948740000 = 13305600, the same pair-to-0 span as in the group before.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4962045600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4980186000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4980189600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(4993495200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5012240400 − 4980186000 = 32054400 = 371 × 86400 between 3600 entries. Its pair
			// follows at 5012244000 = 5012240400 + 3600.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5012240400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5012244000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5024944800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5043690000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5043693600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5056394400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5075139600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5075143200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5088448800 − 5056394400 = 32054400 between 0 entries. The 0 entries around it are
			// otherwise 31449600 apart.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5088448800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5106589200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5106592800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5119898400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5138038800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5138042400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5151348000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5170093200 − 5012240400 = 157852800 = 4 × 31449600 + 32054400, so four ordinary
			// steps come before this 371 × 86400 step.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5170093200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5170096800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5182797600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5201542800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5201546400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5214247200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5232992400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5232996000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5245696800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5264442000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5264445600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5277751200 − 5245696800 = 32054400 between 0 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5277751200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5295891600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5295895200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5309200800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5327341200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5327344800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5340650400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5359395600 − 5170093200 = 189302400 = 5 × 31449600 + 32054400, so five ordinary
			// steps come before this longer one.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5359395600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5359399200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5372100000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5390845200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5390848800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5403549600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5422294800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5422298400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5435604000 − 5403549600 = 32054400 between 0 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5435604000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5453744400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5453748000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5467053600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5485194000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5485197600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5498503200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5516643600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5516647200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5529952800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5548698000 − 5516643600 = 32054400 between 3600 entries, with its pair at
			// 5548701600.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5548698000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5548701600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5561402400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5580147600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5580151200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5592852000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5611597200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5611600800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5624906400 − 5592852000 = 32054400 between 0 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5624906400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5643046800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5643050400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5656356000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5674496400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5674500000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5687805600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5706550800 − 5674496400 = 32054400 between 3600 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5706550800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5706554400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5719255200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5738000400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5738004000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5750704800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5769450000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5769453600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5782759200 − 5750704800 = 32054400 between 0 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5782759200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5800899600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5800903200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5814208800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5832349200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5832352800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5845658400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5863798800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5863802400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5877108000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5895853200 − 5863798800 = 32054400 between 3600 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5895853200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5895856800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5908557600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5927302800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5927306400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5940007200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5958752400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5958756000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 5972061600 − 5940007200 = 32054400 between 0 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5972061600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5990202000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(5990205600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6003511200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6021651600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6021655200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6034960800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 6053706000 − 6021651600 = 32054400 between 3600 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6053706000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6053709600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6066410400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6085155600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6085159200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6097860000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6116605200, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6116608800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6129309600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6148054800, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6148058400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 6161364000 − 6129309600 = 32054400 between 0 entries.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6161364000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6179504400, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6179508000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// 6192813600 − 6179508000 = 13305600 from the pair to this 0 entry, like the spans at
			// 4930596000 and 4962045600.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6192813600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6210954000, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// Last pair, 6210954000 + 3600 = 6210957600, still with 3600 listed before 0.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(3600, "WEST-1")); // 01:00
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6210957600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// The last entry. 6216825600 − 6210957600 = 5868000, far shorter than the 13305600
			// pair-to-0 span of the group before. 6216825600 is also 71954 × 86400 exactly,
			// whereas 6192813600 leaves 7200. It is the largest threshold, so any value beyond it
			// has no later entry in this list.
			applicableTimeZoneOffsets = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
			applicableTimeZoneOffsets.Add(new DorroRio.TimeZone.TimeZoneOffset(0, "WET0")); // 00:00
			timeZoneThreshold = new DorroRio.TimeZone.TimeZoneThreshold(6216825600, applicableTimeZoneOffsets);
			localThresholds.Add(timeZoneThreshold);
			// Wraps the list without copying it, so the collection reflects localThresholds. That
			// list goes out of scope here and is not stored anywhere else, so nothing can change
			// its contents afterward. The wrapper blocks changes to which entries it holds and in
			// what order. It does not make the ITimeZoneThreshold objects themselves read-only.
			return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(localThresholds);
		}
	}
}
