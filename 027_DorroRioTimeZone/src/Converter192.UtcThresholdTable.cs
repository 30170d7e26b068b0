/*
 * Builds a fixed, ordered table of 158 time-zone thresholds for Converter192, each pairing a
 * numeric threshold with exactly one offset that holds an integer amount and a short label.
 * InitializeUtcThresholds creates each TimeZoneOffset and puts it in a one-element list of its
 * own. It passes that list to a new TimeZoneThreshold and appends the threshold to a local list,
 * in strictly ascending threshold order. Once every entry is in place, the local list is wrapped
 * in a ReadOnlyCollection and returned. The method takes no arguments and reads or writes no
 * fields, so it can be called at any time and in any order relative to other members.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	internal sealed partial class Converter192 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		#region Private methods

		/// <summary>
		/// Every value comes from literals in the body, so each call returns a new collection with
		/// the same 158 entries in the same order. Nothing is cached here, so callers that want one
		/// shared table must keep the returned reference themselves. The declared return type
		/// exposes only indexing, Count and enumeration, not the List members used while building.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			// Insertion order is the only ordering mechanism, because no sort runs before the
			// return. The position of each Add fixes the entry's index, from 0 for the 878473256
			// entry to 157 for the 6216778800 entry. A new entry has to go between the two blocks
			// whose values bracket it, or the ascending order is lost.
			var thresholds = new List<ITimeZoneThreshold>();

			// The offsets variable is rebound to a new list before every entry instead of being
			// cleared, because the previous list has already been handed to a TimeZoneThreshold.
			// If that threshold kept the reference, a Clear or a further Add on the old list would
			// reach it. A fresh list leaves earlier entries untouched whether the constructor
			// keeps or copies what it receives.
			var offsets = new List<ITimeZoneOffset>();
			// The first amount, 41944, is the only one in the table that is not a multiple of 1800
			// (23 × 1800 = 41400, plus 544). LMT is a label used only on this first entry. Every
			// later amount is one of 41400, 43200, 45000 or 46800.
			offsets.Add(new TimeZoneOffset(41944, "LMT"));
			// 878473256 is the smallest threshold and the only one below int.MaxValue
			// (2147483647). From the next entry on, the literals are typed uint, and from
			// 4297327200 on they exceed uint.MaxValue and are typed long. So the constructor's
			// threshold parameter must accept a long, and narrowing it to int or uint would stop
			// this method compiling.
			var temp = new TimeZoneThreshold(878473256, offsets);
			// The temp variable is reused by every entry, so in each block the Add has to come
			// after the constructor. Placed before it, the previous entry would be appended a
			// second time and the new one would be overwritten by the next block without ever
			// being added.
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			// 41400 is 544 below the first amount. With label NZMT-11H, it is the amount that the
			// first alternating run returns to after each 43200 entry.
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			// The step from the first threshold, 2713869000 − 878473256 = 1835395744, is the
			// largest gap between neighbouring entries. The next largest is 910058400, further
			// down.
			temp = new TimeZoneThreshold(2713869000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			// This entry repeats the previous one's amount and label, 2740573800 − 2713869000 =
			// 26704800 later. Consecutive entries are therefore not guaranteed to differ in
			// offset, so code walking the table must not treat every entry as a change of amount.
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(2740573800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			// 45000 is 3600 above the 41400 entries around it and occurs only here. Its label
			// NZST-12H shares the NZST-12 prefix with the 43200 entries below, so matching on a
			// label prefix would merge two different amounts.
			offsets.Add(new TimeZoneOffset(45000, "NZST-12H"));
			temp = new TimeZoneThreshold(2750851800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			// From this entry through 3147604200 the table alternates strictly between
			// 41400/NZMT-11H and 43200/NZST-12. The run begins and ends with 41400 and has 25
			// entries in all.
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(2770209000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			// Worked gap: 2783512800 − 2770209000 = 13303800, and the next 41400 entry follows
			// 18145800 later, so the 41400 entries at 2770209000 and 2801658600 are 31449600
			// apart. The 41400 entries from 2770209000 through 2927457000 are each exactly
			// 31449600 apart.
			temp = new TimeZoneThreshold(2783512800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(2801658600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(2814962400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(2833108200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(2846412000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(2864557800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(2878466400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(2896007400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(2909916000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(2927457000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(2944994400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			// Here the spacing between 41400 entries drops to 2958301800 − 2927457000 = 30844800,
			// which is 604800 less than the earlier 31449600. No fixed period produces these
			// values; each threshold is its own literal and has to be checked on its own.
			temp = new TimeZoneThreshold(2958301800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(2976444000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(2989751400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(3007893600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(3021201000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(3039343200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(3052650600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(3070792800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(3084100200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(3102847200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			temp = new TimeZoneThreshold(3115549800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(3134296800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(41400, "NZMT-11H"));
			// This is the last entry of the first alternating run. It comes 3147604200 −
			// 3115549800 = 32054400 after the previous 41400 entry, which is 604800 more than the
			// usual 31449600, and a much larger gap follows it.
			temp = new TimeZoneThreshold(3147604200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			// 3313483200 − 3147604200 = 165879000, more than five times the spacing in the run
			// above. This 43200/NZST-12 entry stands between the two alternating runs.
			temp = new TimeZoneThreshold(3313483200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			// This entry again repeats the previous amount and label, after a gap of 4223541600 −
			// 3313483200 = 910058400. Like the earlier repeat, it adds a threshold without
			// changing the offset.
			temp = new TimeZoneThreshold(4223541600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			// This starts the second alternating run, 46800/NZDT-13 against 43200/NZST-12, with
			// 46800 being 3600 higher. The run continues to the end of the table, 127 entries that
			// start and end with 46800.
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4233218400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4254386400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			// 4265877600 − 4254386400 = 11491200, and the next step to 4286440800 is 20563200.
			// This 46800 entry therefore sits 32659200 after the 46800 entry at 4233218400 and
			// 31449600 before the one at 4297327200, two cycle lengths that differ by 2 × 604800.
			temp = new TimeZoneThreshold(4265877600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4286440800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4297327200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4317890400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4328776800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4349340000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4360226400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4380789600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4391676000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4412239200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4423125600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4443688800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4455180000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4475743200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4486629600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4507192800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4518079200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4538642400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4549528800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4570092000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4580978400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4601541600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4612428000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4632991200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4644482400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4665045600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4675932000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			// 4694680800 − 4675932000 = 18748800, shorter than the 20563200 steps from 46800 to
			// 43200 earlier in this run. For this 43200 entry and the next two, the step on to the
			// following 46800 entry is 13910400, for example 4708591200 − 4694680800. The code
			// marks no change in the spacing pattern.
			temp = new TimeZoneThreshold(4694680800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4708591200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4726130400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4740040800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4757580000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4771490400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4789029600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4803544800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4820479200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4834994400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4851928800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4866444000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4883378400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4897893600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4915432800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4929343200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4946882400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4960792800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(4978332000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(4992847200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5009781600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5024296800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5041231200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5055746400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5073285600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5087196000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5104735200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5118645600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5136184800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5150700000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5167634400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5182149600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5199084000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5213599200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5230533600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5245048800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5261983200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			// The step from the previous 43200 entry is 5278312800 − 5261983200 = 16329600,
			// against 10886400 for the step from 4317890400 to 4328776800 near the start of the
			// run. The step on to 5293432800 is 15120000.
			temp = new TimeZoneThreshold(5278312800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5293432800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5309762400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5324882400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5341212000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5356332000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5372661600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5387781600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5404111200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			// 5419836000 − 5404111200 = 15724800, which is 604800 more than the neighbouring
			// 15120000 steps from 46800 to 43200. The same 15724800 step appears again before
			// 5609138400, 5956293600 and 6145596000.
			temp = new TimeZoneThreshold(5419836000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5436165600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5451285600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5467615200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5482735200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5499064800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5514184800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5530514400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5545634400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5561964000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5577084000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5593413600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5609138400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5625468000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5640588000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5656917600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5672037600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5688367200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5703487200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5719816800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5734936800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5751266400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5766386400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			// 5783320800 − 5766386400 = 16934400, which is 604800 more than the 16329600 steps
			// from 43200 to 46800 on either side. It is another single variation among the literal
			// values.
			temp = new TimeZoneThreshold(5783320800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5798440800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5814770400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5829890400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5846220000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5861340000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5877669600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5892789600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5909119200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5924239200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5940568800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5956293600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(5972623200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(5987743200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(6004072800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(6019192800, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(6035522400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(6050642400, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(6066972000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(6082092000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(6098421600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(6113541600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(6129871200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(6145596000, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(6161925600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(6177045600, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			temp = new TimeZoneThreshold(6193375200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(43200, "NZST-12"));
			temp = new TimeZoneThreshold(6208495200, offsets);
			thresholds.Add(temp);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(46800, "NZDT-13"));
			// 6216778800 − 6208495200 = 8283600, roughly half the 16329600 step from 6177045600 to
			// the previous 46800 entry. As the last and highest entry it has no successor, so the
			// table holds no threshold beyond it.
			temp = new TimeZoneThreshold(6216778800, offsets);
			thresholds.Add(temp);

			// ReadOnlyCollection wraps the list rather than copying it. Because thresholds is a
			// local that no other code receives, the returned table cannot change after this
			// point. It always holds 158 entries and is never empty.
			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		#endregion
	}
}
