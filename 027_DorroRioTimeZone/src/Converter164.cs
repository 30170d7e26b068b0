/*
 * Converts instants between UTC and one zone's wall-clock time by comparing raw DateTime tick
 * counts against hard-coded transition boundaries, and exposes the same transitions as two lazily
 * built lists of thresholds. UtcToLocal adds a tick offset chosen from UTC boundaries. LocalToUtc
 * subtracts an offset chosen from wall-clock boundaries that already account for skipped and
 * repeated hours. GetNextDSTChange sends any non-UTC input through LocalToUtc before searching the
 * UTC boundaries. GetUtcThresholds, GetLocalThresholds and ThresholdInfo each build their result
 * once per instance under their own lock and cache it in a field. The three tick tables and the
 * two second-based lists describe the same transitions, so a change to one has to be mirrored in
 * all of them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
  /// <summary>
  /// ITimeConverter implementation.
  /// </summary>
  internal sealed class Converter164 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
	///<inheritdoc />
	public string TimeZoneId { get { return "164"; } }

	///<inheritdoc />
	public string TimeZoneName { get { return "Europe/Prague"; } }

	#region Util Methods
	/// <summary>
	/// Picks an offset by walking a fixed tree of comparisons on the tick count, then returns
	/// utcTicks plus that offset as a DateTime of Kind Unspecified. utc.Kind is never read, so a
	/// Local or Unspecified argument is handled as if it were UTC. The three offsets are
	/// 34640000000 ticks (3464 s, 57 min 44 s), 36000000000 ticks (3600 s, one hour) and
	/// 72000000000 ticks (7200 s, two hours). They match the 3464, 3600 and 7200 second offsets in
	/// the threshold lists. Boundaries are exclusive on the low side, so an instant exactly on a
	/// boundary already gets the new offset.
	/// </summary>
	DateTime ITimeConverter.UtcToLocal(DateTime utc)
	{
		// Tick count in 100 ns units since DateTime.MinValue. Every test below compares this one
		// long, so the lookup takes a bounded number of range tests rather than one test per
		// transition.
		long utcTicks = utc.Ticks;
		#region transition instants
		// The tests form a two-level search. The outer if/else-if chain picks a block, which is
		// usually ten ranges, and the inner chain walks that block in ascending order. Each branch
		// depends on all earlier tests having failed, so boundaries must stay ascending. A new
		// transition has to go into the block whose range contains it, and that block's outer
		// bound must still match its last range.
		if (utcTicks < 635946372000000000)
		{
			// First nested block, covering every tick count below 612783396000000000: the two
			// early 3464-second periods followed by the first alternations between one and two
			// hours.
			if (utcTicks < 612783396000000000)
			{
				// Everything from DateTime.MinValue up to 583487677360000000 gets plus 3464 s. For
				// example, utc ticks 0 give 34640000000, which is 00:57:44 on the first day of the
				// DateTime range.
				if (utcTicks < 583487677360000000)
				{
					// Worked example: utc ticks 583487677359999999 give 583487711999999999. The
					// next tick, 583487677360000000, falls into the following branch and gives
					// 583487712000000000, so local time runs on without a jump.
					return new DateTime(utcTicks + 34640000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 596661949360000000)
				{
					// Same 34640000000 offset as the previous branch. The boundary between the two
					// ranges mirrors two threshold entries, LMT and PMT, that both carry 3464 s.
					// The offset amount does not change there, and GetNextDSTChange does not
					// report this boundary.
					return new DateTime(utcTicks + 34640000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 604418904000000000)
				{
					// First one-hour period. At 596661949360000000 the offset grows from
					// 34640000000 to 36000000000 ticks, so wall-clock time jumps forward by
					// 1360000000 ticks (136 s). Wall-clock values from 596661984000000000 up to
					// 596661985360000000 are never produced.
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 604551132000000000)
				{
					// First two-hour period. Utc 604418903999999999 maps to 604418939999999999,
					// while utc 604418904000000000 maps to 604418976000000000. Local values from
					// 604418940000000000 up to, but not including, 604418976000000000 are
					// therefore never produced. LocalToUtc gives that skipped hour to its one-hour
					// range.
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 604721412000000000)
				{
					// Back to one hour at 604551132000000000. Utc 604551131999999999 maps to
					// 604551203999999999, and utc 604551132000000000 maps to 604551168000000000.
					// The local hour from 604551168000000000 to 604551204000000000 is therefore
					// produced twice, once from each side of the boundary.
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 604854468000000000)
				{
					// Second two-hour period. From here the branches mostly alternate between two
					// hours and one hour, and each boundary where they alternate is also a value
					// GetNextDSTChange returns.
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 605035908000000000)
				{
					// One hour from 604854468000000000. The preceding two-hour range is what
					// LocalToUtc's repeated-hour range from 604854504000000000 to
					// 604854540000000000 is built from.
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 605168964000000000)
				{
					// Two hours from 605035908000000000 to 605168964000000000. The block now
					// alternates with spacing of 13305600000000 and 18144000000000 ticks, which is
					// how the later blocks can be checked.
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 611966916000000000)
				{
					// A long one-hour stretch from 605168964000000000 to 611966916000000000 with
					// no two-hour period inside it. Any instant in that span takes this single
					// branch.
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				// Default of the first block. It is reached only for 611966916000000000 <= ticks <
				// 612783396000000000, because the outer test already capped the tick count at the
				// block bound.
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 614336868000000000)
			{
				// Second block, from 612783396000000000 up to 614336868000000000. Its first range
				// is the one-hour period that starts where the previous block's two-hour default
				// ended.
				if (utcTicks < 612910404000000000)
				{
					// One hour for 612783396000000000 <= ticks < 612910404000000000. Near the
					// block edge, the outer bound and the inner bound have to agree, or a tick
					// count could fall between blocks and take the wrong default.
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 613073700000000000)
				{
					// Two hours from 612910404000000000 to 613073700000000000. LocalToUtc shifts
					// both ends into wall-clock time, at plus two hours and plus one hour
					// respectively.
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 613230948000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 613375236000000000)
				{
					// Two hours from 613230948000000000 to 613375236000000000. In LocalToUtc this
					// period and its repeated hour share one range, because both subtract two
					// hours.
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 613550628000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 613744164000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 613890180000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 614022372000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 614191716000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				// Default of the second block: two hours up to the outer bound 614336868000000000,
				// where the third block starts with one hour.
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 624902724000000000)
			{
				// Third block, 614336868000000000 up to 624902724000000000. It contains the second
				// long one-hour stretch and the only other boundary where the offset amount does
				// not change.
				if (utcTicks < 614506212000000000)
				{
					// One hour from the previous block's bound 614336868000000000 until
					// 614506212000000000.
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 614651364000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 614813796000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 614965860000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 624195900000000000)
				{
					// One hour until 624195900000000000, and in the next branch one hour again
					// until 624273732000000000. The two ranges mirror two consecutive CET entries
					// in the threshold lists. There is no clock change at 624195900000000000, even
					// though a boundary sits there.
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 624273732000000000)
				{
					// Second half of that equal-offset pair. GetNextDSTChange skips the boundary
					// between the two halves and reports 624273732000000000 instead, for any
					// instant from 614965860000000000 up to that value.
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 624430980000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 624594276000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 624745476000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				// Default of the third block: one hour up to the outer bound 624902724000000000.
				// The following blocks instead open with a two-hour range and close with a
				// one-hour default.
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 626481252000000000)
			{
				// Fourth block, 624902724000000000 up to 626481252000000000. In this stretch each
				// two-hour range lasts 157248000000000 ticks (15724800 s), which can be used to
				// check new constants.
				if (utcTicks < 625059972000000000)
				{
					// Opens with two hours because the previous block's one-hour default ended at
					// the start of a two-hour period. Worked example: 625059972000000000 -
					// 624902724000000000 = 157248000000000 ticks.
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 625217220000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 625374468000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 625531716000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 625688964000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 625846212000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 626009508000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 626166756000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 626324004000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				// Block default: one hour for 626324004000000000 <= ticks < 626481252000000000.
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 628059780000000000)
			{
				// Fifth block, the same two-hour-first layout up to 628059780000000000.
				if (utcTicks < 626638500000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 626795748000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 626952996000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 627110244000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 627267492000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 627424740000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 627581988000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 627739236000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 627902532000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				// Block default: one hour up to 628059780000000000. The next block repeats the
				// layout with constants shifted by whole periods.
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 629638308000000000)
			{
				// Sixth block, up to 629638308000000000. It is the last block where two-hour
				// ranges are 157248000000000 ticks long.
				if (utcTicks < 628217028000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 628374276000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 628531524000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 628688772000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 628846020000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 629003268000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 629160516000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 629317764000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 629475012000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				// Block default: one hour for 629475012000000000 <= ticks < 629638308000000000.
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 631210788000000000)
			{
				// Seventh block. From here the two-hour ranges are longer. For example,
				// 629819748000000000 - 629638308000000000 = 181440000000000 ticks (18144000 s, 210
				// days), compared with 157248000000000 ticks before.
				if (utcTicks < 629819748000000000)
				{
					// Two hours for 629638308000000000 <= ticks < 629819748000000000. The matching
					// UTC list entry is CEST with threshold 4917286800, and the threshold list
					// shows the same longer spacing.
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 629952804000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 630134244000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 630267300000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 630448740000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 630581796000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 630769284000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 630896292000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 631083780000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				// Block default: one hour up to 631210788000000000.
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 632789316000000000)
			{
				if (utcTicks < 631398276000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 631531332000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 631712772000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 631845828000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 632027268000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 632160324000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 632347812000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 632474820000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 632662308000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				// Block default: one hour for 632662308000000000 <= ticks < 632789316000000000.
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 634367844000000000)
			{
				if (utcTicks < 632976804000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 633103812000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 633291300000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 633424356000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 633605796000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 633738852000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 633920292000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 634053348000000000)
				{
					return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (utcTicks < 634240836000000000)
				{
					return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
				}
				// Default of the last nested block: one hour up to 634367844000000000.
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 634555332000000000)
			{
				// After the nested blocks, the outer chain of the first group continues with
				// single ranges, one per period, up to 635946372000000000. The search is flat
				// here, but the ascending-order rule is the same.
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 634682340000000000)
			{
				// One hour from 634555332000000000 until 634682340000000000. Each flat range's
				// upper bound is also the value GetNextDSTChange returns inside it.
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 634869828000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 635002884000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 635184324000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 635317380000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 635498820000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 635631876000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 635813316000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			// Default of the first outer group: one hour for 635813316000000000 <= ticks <
			// 635946372000000000.
			return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
		}
		else if (utcTicks < 637524900000000000)
		{
			// Second outer group, from 635946372000000000 up to 637524900000000000. It is a flat
			// chain of ten ranges that alternate between two hours and one hour.
			if (utcTicks < 636133860000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 636260868000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 636448356000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 636575364000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 636762852000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 636895908000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 637077348000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 637210404000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 637391844000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			// Default of the second outer group: one hour up to 637524900000000000.
			return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
		}
		else if (utcTicks < 639103428000000000)
		{
			// Third outer group, a flat chain of ten ranges up to 639103428000000000, with the
			// same two-hour-first alternation.
			if (utcTicks < 637712388000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 637839396000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 638026884000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 638153892000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 638341380000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 638474436000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 638655876000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 638788932000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 638970372000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			// Default: one hour for 638970372000000000 <= ticks < 639103428000000000.
			return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
		}
		else if (utcTicks < 640681956000000000)
		{
			// Fourth outer group, up to 640681956000000000.
			if (utcTicks < 639284868000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 639417924000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 639605412000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 639732420000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 639919908000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 640046916000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 640234404000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 640367460000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 640548900000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			// Default: one hour up to 640681956000000000.
			return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
		}
		else if (utcTicks < 642260484000000000)
		{
			// Fifth outer group, up to 642260484000000000. Its constants mark the last full set of
			// ten ranges.
			if (utcTicks < 640863396000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 640996452000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 641183940000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 641310948000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 641498436000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 641625444000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 641812932000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 641939940000000000)
			{
				return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
			}
			else if (utcTicks < 642127428000000000)
			{
				return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
			}
			// Default: one hour for 642127428000000000 <= ticks < 642260484000000000.
			return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
		}
		else if (utcTicks < 642441924000000000)
		{
			// Last explicit transitions. The offset is two hours until 642441924000000000, then
			// one hour until 642574980000000000, then two hours until 642756420000000000.
			return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
		}
		else if (utcTicks < 642574980000000000)
		{
			// One hour for 642441924000000000 <= ticks < 642574980000000000.
			return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
		}
		else if (utcTicks < 642756420000000000)
		{
			// Final two-hour range. Its upper bound, 642756420000000000, is the last boundary in
			// this method.
			return new DateTime(utcTicks + 72000000000, DateTimeKind.Unspecified);
		}
		#endregion
		// Every instant at or after 642756420000000000, up to DateTime.MaxValue, stays one hour
		// ahead, and no later transitions are encoded. If utc ticks are within 36000000000 of
		// DateTime.MaxValue.Ticks, the sum lies beyond the DateTime range and the constructor
		// throws ArgumentOutOfRangeException.
		return new DateTime(utcTicks + 36000000000, DateTimeKind.Unspecified);
	}

	/// <summary>
	/// Inverse lookup keyed on wall-clock ticks. Its boundaries are the UTC boundaries shifted into
	/// local time, and the chosen offset is subtracted to give a DateTime of Kind Utc. local.Kind
	/// is never read. Where clocks jump forward, values in the skipped span fall into the range
	/// that still uses the earlier, smaller offset. Where clocks fall back, the repeated hour uses
	/// the larger, earlier offset. Sometimes it has its own range and sometimes it shares one with
	/// the preceding two-hour period. For values outside skipped spans, UtcToLocal of the result
	/// gives back the input ticks.
	/// </summary>
	DateTime ITimeConverter.LocalToUtc(DateTime local)
	{
		// A result below zero ticks is clamped to DateTime.MinValue.
		long localTicks = local.Ticks;
		#region transition instants
		// Outer split at 630896364000000000, which is 630896292000000000 plus two hours. As in
		// UtcToLocal, the chain must stay ascending and every branch assumes the earlier tests
		// failed. The split points differ from UtcToLocal's because they are wall-clock values.
		if (localTicks < 630896364000000000)
		{
			// First nested group, wall-clock ticks below 605169000000000000. That bound is
			// 605168964000000000 plus one hour, the start of a repeated hour.
			if (localTicks < 605169000000000000)
			{
				// Only in this range could subtraction go below zero, so only this branch has the
				// Math.Max. Every later range starts at 583487712000000000 or more, far above any
				// offset.
				if (localTicks < 583487712000000000)
				{
					// Worked example: local ticks 20000000000 give 20000000000 - 34640000000 =
					// -14640000000, which is replaced by 0. A negative tick count would otherwise
					// make the DateTime constructor throw.
					return new DateTime(Math.Max(localTicks - 34640000000, 0L), DateTimeKind.Utc);
				}
				else if (localTicks < 596661985360000000)
				{
					// The lower bound 583487712000000000 is the UTC boundary 583487677360000000
					// plus 34640000000, with the same offset on both sides. The upper bound
					// 596661985360000000 is the next UTC boundary plus one hour. The range
					// therefore includes the 136 s from 596661984000000000 that UtcToLocal never
					// produces, and converts them with the older offset.
					return new DateTime(localTicks - 34640000000, DateTimeKind.Utc);
				}
				else if (localTicks < 604418976000000000)
				{
					// One hour, up to 604418976000000000, which is the UTC boundary
					// 604418904000000000 plus two hours. The range includes the skipped hour from
					// 604418940000000000. For example, local 604418950000000000 gives UTC
					// 604418914000000000, which lies after the UTC boundary. Converting that back
					// yields 604418986000000000, one hour later than the input.
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 604551168000000000)
				{
					// Two hours, for wall-clock values up to 604551168000000000. That bound is the
					// UTC boundary 604551132000000000 plus the one-hour offset that follows it.
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 604551204000000000)
				{
					// The repeated hour, from 604551168000000000 up to 604551204000000000 (the UTC
					// boundary plus two hours). It still subtracts two hours, so the earlier of
					// the two possible instants is returned. Local 604551180000000000 gives UTC
					// 604551108000000000, and the other reading, 604551144000000000, is never
					// produced. The range matches the two-offset entries of the local threshold
					// list, where the two-hour offset is listed first.
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 604721484000000000)
				{
					// One hour from the end of the repeated hour until 604721484000000000, which
					// is 604721412000000000 plus two hours. That upper bound includes the next
					// skipped hour.
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 604854504000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 604854540000000000)
				{
					// Repeated hour of the next fall-back, 604854504000000000 to
					// 604854540000000000, derived from the UTC boundary 604854468000000000 plus
					// one and plus two hours. The earlier reading is chosen here too.
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 605035980000000000)
				{
					// One hour up to 605035980000000000, which is 605035908000000000 plus two
					// hours.
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				// Block default: two hours for 605035980000000000 <= ticks < 605169000000000000.
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 613375308000000000)
			{
				// Second nested group, up to 613375308000000000.
				if (localTicks < 605169036000000000)
				{
					// Repeated hour 605169000000000000 to 605169036000000000, just past the
					// previous group's bound. It again subtracts two hours.
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 611966988000000000)
				{
					// The long one-hour stretch, ending at 611966988000000000, which is
					// 611966916000000000 plus two hours.
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 612783432000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 612783468000000000)
				{
					// Repeated hour 612783432000000000 to 612783468000000000, which is
					// 612783396000000000 plus one and plus two hours.
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 612910476000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 613073736000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 613073772000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 613231020000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				// Group default: two hours for 613231020000000000 <= ticks < 613375308000000000.
				// The range covers both the two-hour period and the repeated hour after it,
				// because 613375236000000000 plus one hour would split them while the result is
				// the same.
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 614506284000000000)
			{
				// Third nested group, up to 614506284000000000. It opens with one hour until
				// 613550700000000000 (613550628000000000 plus two hours).
				if (localTicks < 613550700000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 613744200000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 613744236000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 613890252000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 614022408000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 614022444000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 614191788000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 614336904000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 614336940000000000)
				{
					// Repeated hour 614336904000000000 to 614336940000000000, derived from the UTC
					// boundary 614336868000000000.
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 624594348000000000)
			{
				if (localTicks < 614651400000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 614651436000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 614813868000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 614965896000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 614965932000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 624195936000000000)
				{
					// One hour until 624195936000000000, which is the equal-offset UTC boundary
					// 624195900000000000 plus one hour. The pair of one-hour ranges in UtcToLocal
					// reappears here as two ranges with the same result.
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 624273804000000000)
				{
					// Also one hour, up to 624273804000000000. That bound is 624273732000000000
					// plus two hours, so the range ends after the following skipped hour.
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 624431016000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 624431052000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				// Group default: one hour for 624431052000000000 <= ticks < 624594348000000000.
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 625689000000000000)
			{
				if (localTicks < 624745512000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 624745548000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 624902796000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 625060008000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 625060044000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 625217292000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 625374504000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 625374540000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 625531788000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				// Two hours for 625531788000000000 <= ticks < 625689000000000000. The repeated
				// hour after it is handled at the start of the next group.
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 626638572000000000)
			{
				// Repeated hour 625689000000000000 to 625689036000000000. It is split across the
				// group edge but still subtracts two hours.
				if (localTicks < 625689036000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 625846284000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 626009544000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 626009580000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 626166828000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 626324040000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 626324076000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 626481324000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				// Group default: two hours up to 626638572000000000. Like the earlier merged case,
				// it covers the two-hour period and its repeated hour in one range.
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 627739308000000000)
			{
				if (localTicks < 626795820000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 626953032000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 626953068000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 627110316000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 627267528000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 627267564000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 627424812000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 627582024000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 627582060000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 628846056000000000)
			{
				if (localTicks < 627902568000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 627902604000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 628059852000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 628217064000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 628217100000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 628374348000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 628531560000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 628531596000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 628688844000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 629819820000000000)
			{
				if (localTicks < 628846092000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 629003340000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 629160552000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 629160588000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 629317836000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 629475048000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 629475084000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 629638380000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				// Group default: two hours for 629638380000000000 <= ticks < 629819820000000000.
				// The upper bound is the longer two-hour period's end, 629819748000000000, plus
				// two hours, so the repeated hour is included.
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 629952876000000000)
			{
				// After the nested groups, the first outer group ends with a flat chain of single
				// ranges. This chain contains separate repeated-hour ranges such as
				// 630134280000000000 to 630134316000000000.
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 630134280000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 630134316000000000)
			{
				// Repeated hour from 630134244000000000 plus one hour to plus two hours. It
				// subtracts two hours, like the range before it.
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 630267372000000000)
			{
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 630448776000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 630448812000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 630581868000000000)
			{
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 630769320000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 630769356000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			// Default of the first outer group: one hour for 630769356000000000 <= ticks <
			// 630896364000000000.
			return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
		}
		else if (localTicks < 641498472000000000)
		{
			// Second outer group, from 630896364000000000 up to 641498472000000000. That bound is
			// 641498436000000000 plus one hour.
			if (localTicks < 632027304000000000)
			{
				// Nested again into blocks of about ten ranges. The first block ends at
				// 632027304000000000.
				if (localTicks < 631083816000000000)
				{
					// Two hours up to 631083816000000000, followed by the repeated hour up to
					// 631083852000000000. Both bounds come from the UTC boundary
					// 631083780000000000 plus one and plus two hours.
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 631083852000000000)
				{
					// Repeated hour of that fall-back; it takes the earlier, two-hour reading.
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 631210860000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 631398312000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 631398348000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 631531404000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 631712808000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 631712844000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 631845900000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 632976876000000000)
			{
				if (localTicks < 632027340000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 632160396000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 632347848000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 632347884000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 632474892000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 632662344000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 632662380000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 632789388000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 634053420000000000)
			{
				if (localTicks < 633103884000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 633291336000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 633291372000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 633424428000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 633605832000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 633605868000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 633738924000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 633920328000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 633920364000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				// Block default: one hour for 633920364000000000 <= ticks < 634053420000000000.
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 635184360000000000)
			{
				if (localTicks < 634240872000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 634240908000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 634367916000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 634555368000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 634555404000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 634682412000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 634869864000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 634869900000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 635002956000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 636133932000000000)
			{
				if (localTicks < 635184396000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 635317452000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 635498856000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 635498892000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 635631948000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 635813352000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 635813388000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 635946444000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				// Block default: two hours from 635946444000000000 up to 636133932000000000. The
				// repeated hour is merged into this range.
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 637210476000000000)
			{
				if (localTicks < 636260940000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 636448392000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 636448428000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 636575436000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 636762888000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 636762924000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 636895980000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 637077384000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 637077420000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				// Block default: one hour up to 637210476000000000.
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 638341416000000000)
			{
				if (localTicks < 637391880000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 637391916000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 637524972000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 637712424000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 637712460000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 637839468000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 638026920000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 638026956000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 638153964000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 639284940000000000)
			{
				if (localTicks < 638341452000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 638474508000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 638655912000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 638655948000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 638789004000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 638970408000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 638970444000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 639103500000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				// Block default: two hours from 639103500000000000 up to 639284940000000000, again
				// including the repeated hour.
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 640367532000000000)
			{
				if (localTicks < 639417996000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 639605448000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 639605484000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 639732492000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 639919944000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 639919980000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 640046988000000000)
				{
					return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 640234440000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				else if (localTicks < 640234476000000000)
				{
					return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
				}
				// Block default: one hour for 640234476000000000 <= ticks < 640367532000000000.
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 640548936000000000)
			{
				// Flat tail of the second outer group. This range gives two hours up to
				// 640548936000000000.
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 640548972000000000)
			{
				// Repeated hour 640548936000000000 to 640548972000000000.
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 640682028000000000)
			{
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 640863432000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 640863468000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 640996524000000000)
			{
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 641183976000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 641184012000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 641311020000000000)
			{
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			// Default of the second outer group: two hours for 641311020000000000 <= ticks <
			// 641498472000000000.
			return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
		}
		else if (localTicks < 642441996000000000)
		{
			// Third outer group, up to 642441996000000000. It opens with the repeated hour that
			// starts at the previous group's bound.
			if (localTicks < 641498508000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 641625516000000000)
			{
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 641812968000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 641813004000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 641940012000000000)
			{
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 642127464000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 642127500000000000)
			{
				return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
			}
			else if (localTicks < 642260556000000000)
			{
				return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
			}
			// Default: two hours from 642260556000000000 up to 642441996000000000, including the
			// repeated hour after 642441924000000000.
			return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
		}
		else if (localTicks < 642575052000000000)
		{
			// One hour up to 642575052000000000, which is 642574980000000000 plus two hours.
			return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
		}
		else if (localTicks < 642756456000000000)
		{
			// Two hours up to 642756456000000000, the last UTC boundary plus one hour.
			return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
		}
		else if (localTicks < 642756492000000000)
		{
			// Last repeated hour, up to 642756492000000000, the last UTC boundary plus two hours.
			return new DateTime(localTicks - 72000000000, DateTimeKind.Utc);
		}
		#endregion
		// From 642756492000000000 on, every wall-clock value is treated as one hour ahead of UTC,
		// mirroring the open-ended last branch of UtcToLocal. The offset is subtracted from a
		// value far above it, so the result stays inside the DateTime range.
		return new DateTime(localTicks - 36000000000, DateTimeKind.Utc);
	}

	/// <summary>
	/// Returns the first UTC boundary strictly after the given instant at which UtcToLocal's offset
	/// changes, as a DateTime of Kind Utc. The comparisons have the same layout as the converters.
	/// In every branch except the last, the value returned is the upper bound of the range that was
	/// matched. An instant exactly on a boundary yields the following one: utc 604418904000000000
	/// gives 604551132000000000.
	/// </summary>
	DateTime ITimeConverter.GetNextDSTChange(DateTime current)
	{
		// Any Kind other than Utc, including DateTimeKind.Local, is read as this zone's wall-clock
		// time, not as the machine's local time.
		if (current.Kind != DateTimeKind.Utc)
		{
			// The cast is needed because LocalToUtc is an explicit interface implementation and
			// cannot be called by name on the class. Ambiguous and skipped values follow
			// LocalToUtc's choices. Local 604551180000000000 becomes 604551108000000000, and local
			// 604418950000000000 becomes 604418914000000000. Both then return the fall-back
			// boundary 604551132000000000.
			current = ((ITimeConverter)this).LocalToUtc(current);
		}
		// From here the ticks are always a UTC instant, whatever the caller passed.
		long utcTicks = current.Ticks;
		#region transition instants
		// Outer split at 636260868000000000, with nested blocks below it and flat chains above it,
		// in the same order as UtcToLocal's boundaries.
		if (utcTicks < 636260868000000000)
		{
			// First block, below 612910404000000000.
			if (utcTicks < 612910404000000000)
			{
				// Everything before 596661949360000000, including DateTime.MinValue, gets that
				// boundary. 583487677360000000 is never returned, because the offset is
				// 34640000000 ticks on both sides of it.
				if (utcTicks < 596661949360000000)
				{
					// Returned for any instant in either 3464-second period, since the first real
					// change of offset is the 136 s step.
					return new DateTime(596661949360000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 604418904000000000)
				{
					// Next change after the 136 s step: the first jump from one hour to two.
					return new DateTime(604418904000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 604551132000000000)
				{
					// Fall-back boundary after the first two-hour period; an input exactly at
					// 604418904000000000 lands here.
					return new DateTime(604551132000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 604721412000000000)
				{
					return new DateTime(604721412000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 604854468000000000)
				{
					return new DateTime(604854468000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 605035908000000000)
				{
					return new DateTime(605035908000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 605168964000000000)
				{
					return new DateTime(605168964000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 611966916000000000)
				{
					// The next change after 605168964000000000 is 611966916000000000, so any
					// instant in the long one-hour stretch returns that boundary.
					return new DateTime(611966916000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 612783396000000000)
				{
					return new DateTime(612783396000000000, DateTimeKind.Utc);
				}
				// Block default for 612783396000000000 <= ticks < 612910404000000000. The value
				// returned is the block's own outer bound.
				return new DateTime(612910404000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 614506212000000000)
			{
				// Second block. It starts one boundary after the previous block's bound, so that
				// bound is never returned from here.
				if (utcTicks < 613073700000000000)
				{
					return new DateTime(613073700000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 613230948000000000)
				{
					return new DateTime(613230948000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 613375236000000000)
				{
					return new DateTime(613375236000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 613550628000000000)
				{
					return new DateTime(613550628000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 613744164000000000)
				{
					return new DateTime(613744164000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 613890180000000000)
				{
					return new DateTime(613890180000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 614022372000000000)
				{
					return new DateTime(614022372000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 614191716000000000)
				{
					return new DateTime(614191716000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 614336868000000000)
				{
					return new DateTime(614336868000000000, DateTimeKind.Utc);
				}
				// Block default: 614506212000000000 for instants from 614336868000000000 up to it.
				return new DateTime(614506212000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 625217220000000000)
			{
				if (utcTicks < 614651364000000000)
				{
					return new DateTime(614651364000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 614813796000000000)
				{
					return new DateTime(614813796000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 614965860000000000)
				{
					return new DateTime(614965860000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 624273732000000000)
				{
					// Jumps from 614965860000000000 straight to 624273732000000000. The
					// equal-offset boundary 624195900000000000 is not reported, so the whole
					// stretch between them returns the later value.
					return new DateTime(624273732000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 624430980000000000)
				{
					return new DateTime(624430980000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 624594276000000000)
				{
					return new DateTime(624594276000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 624745476000000000)
				{
					return new DateTime(624745476000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 624902724000000000)
				{
					return new DateTime(624902724000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 625059972000000000)
				{
					return new DateTime(625059972000000000, DateTimeKind.Utc);
				}
				// Block default, returning the outer bound 625217220000000000.
				return new DateTime(625217220000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 626795748000000000)
			{
				// Blocks from here match UtcToLocal's two-hour-first blocks, one returned value
				// per range.
				if (utcTicks < 625374468000000000)
				{
					return new DateTime(625374468000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 625531716000000000)
				{
					return new DateTime(625531716000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 625688964000000000)
				{
					return new DateTime(625688964000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 625846212000000000)
				{
					return new DateTime(625846212000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 626009508000000000)
				{
					return new DateTime(626009508000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 626166756000000000)
				{
					return new DateTime(626166756000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 626324004000000000)
				{
					return new DateTime(626324004000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 626481252000000000)
				{
					return new DateTime(626481252000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 626638500000000000)
				{
					return new DateTime(626638500000000000, DateTimeKind.Utc);
				}
				return new DateTime(626795748000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 628374276000000000)
			{
				if (utcTicks < 626952996000000000)
				{
					return new DateTime(626952996000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 627110244000000000)
				{
					return new DateTime(627110244000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 627267492000000000)
				{
					return new DateTime(627267492000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 627424740000000000)
				{
					return new DateTime(627424740000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 627581988000000000)
				{
					return new DateTime(627581988000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 627739236000000000)
				{
					return new DateTime(627739236000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 627902532000000000)
				{
					return new DateTime(627902532000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 628059780000000000)
				{
					return new DateTime(628059780000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 628217028000000000)
				{
					return new DateTime(628217028000000000, DateTimeKind.Utc);
				}
				return new DateTime(628374276000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 629952804000000000)
			{
				if (utcTicks < 628531524000000000)
				{
					return new DateTime(628531524000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 628688772000000000)
				{
					return new DateTime(628688772000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 628846020000000000)
				{
					return new DateTime(628846020000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 629003268000000000)
				{
					return new DateTime(629003268000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 629160516000000000)
				{
					return new DateTime(629160516000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 629317764000000000)
				{
					return new DateTime(629317764000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 629475012000000000)
				{
					return new DateTime(629475012000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 629638308000000000)
				{
					return new DateTime(629638308000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 629819748000000000)
				{
					return new DateTime(629819748000000000, DateTimeKind.Utc);
				}
				return new DateTime(629952804000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 631531332000000000)
			{
				if (utcTicks < 630134244000000000)
				{
					return new DateTime(630134244000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 630267300000000000)
				{
					return new DateTime(630267300000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 630448740000000000)
				{
					return new DateTime(630448740000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 630581796000000000)
				{
					return new DateTime(630581796000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 630769284000000000)
				{
					return new DateTime(630769284000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 630896292000000000)
				{
					return new DateTime(630896292000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 631083780000000000)
				{
					return new DateTime(631083780000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 631210788000000000)
				{
					return new DateTime(631210788000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 631398276000000000)
				{
					return new DateTime(631398276000000000, DateTimeKind.Utc);
				}
				return new DateTime(631531332000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 633103812000000000)
			{
				if (utcTicks < 631712772000000000)
				{
					return new DateTime(631712772000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 631845828000000000)
				{
					return new DateTime(631845828000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 632027268000000000)
				{
					return new DateTime(632027268000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 632160324000000000)
				{
					return new DateTime(632160324000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 632347812000000000)
				{
					return new DateTime(632347812000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 632474820000000000)
				{
					return new DateTime(632474820000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 632662308000000000)
				{
					return new DateTime(632662308000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 632789316000000000)
				{
					return new DateTime(632789316000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 632976804000000000)
				{
					return new DateTime(632976804000000000, DateTimeKind.Utc);
				}
				return new DateTime(633103812000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 634682340000000000)
			{
				if (utcTicks < 633291300000000000)
				{
					return new DateTime(633291300000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 633424356000000000)
				{
					return new DateTime(633424356000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 633605796000000000)
				{
					return new DateTime(633605796000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 633738852000000000)
				{
					return new DateTime(633738852000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 633920292000000000)
				{
					return new DateTime(633920292000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 634053348000000000)
				{
					return new DateTime(634053348000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 634240836000000000)
				{
					return new DateTime(634240836000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 634367844000000000)
				{
					return new DateTime(634367844000000000, DateTimeKind.Utc);
				}
				else if (utcTicks < 634555332000000000)
				{
					return new DateTime(634555332000000000, DateTimeKind.Utc);
				}
				return new DateTime(634682340000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 634869828000000000)
			{
				// Flat chain in the first outer group, from 634682340000000000 on. Each range
				// returns its own upper bound.
				return new DateTime(634869828000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 635002884000000000)
			{
				return new DateTime(635002884000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 635184324000000000)
			{
				return new DateTime(635184324000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 635317380000000000)
			{
				return new DateTime(635317380000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 635498820000000000)
			{
				return new DateTime(635498820000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 635631876000000000)
			{
				return new DateTime(635631876000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 635813316000000000)
			{
				return new DateTime(635813316000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 635946372000000000)
			{
				return new DateTime(635946372000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 636133860000000000)
			{
				return new DateTime(636133860000000000, DateTimeKind.Utc);
			}
			// Default of the first outer group: 636260868000000000 for 636133860000000000 <= ticks
			// < 636260868000000000.
			return new DateTime(636260868000000000, DateTimeKind.Utc);
		}
		else if (utcTicks < 637839396000000000)
		{
			// Second outer group: a flat chain of ten ranges up to 637839396000000000.
			if (utcTicks < 636448356000000000)
			{
				return new DateTime(636448356000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 636575364000000000)
			{
				return new DateTime(636575364000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 636762852000000000)
			{
				return new DateTime(636762852000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 636895908000000000)
			{
				return new DateTime(636895908000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 637077348000000000)
			{
				return new DateTime(637077348000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 637210404000000000)
			{
				return new DateTime(637210404000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 637391844000000000)
			{
				return new DateTime(637391844000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 637524900000000000)
			{
				return new DateTime(637524900000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 637712388000000000)
			{
				return new DateTime(637712388000000000, DateTimeKind.Utc);
			}
			// Default of the second outer group, for 637712388000000000 <= ticks <
			// 637839396000000000.
			return new DateTime(637839396000000000, DateTimeKind.Utc);
		}
		else if (utcTicks < 639417924000000000)
		{
			// Third outer group, up to 639417924000000000.
			if (utcTicks < 638026884000000000)
			{
				return new DateTime(638026884000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 638153892000000000)
			{
				return new DateTime(638153892000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 638341380000000000)
			{
				return new DateTime(638341380000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 638474436000000000)
			{
				return new DateTime(638474436000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 638655876000000000)
			{
				return new DateTime(638655876000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 638788932000000000)
			{
				return new DateTime(638788932000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 638970372000000000)
			{
				return new DateTime(638970372000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 639103428000000000)
			{
				return new DateTime(639103428000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 639284868000000000)
			{
				return new DateTime(639284868000000000, DateTimeKind.Utc);
			}
			return new DateTime(639417924000000000, DateTimeKind.Utc);
		}
		else if (utcTicks < 640996452000000000)
		{
			if (utcTicks < 639605412000000000)
			{
				return new DateTime(639605412000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 639732420000000000)
			{
				return new DateTime(639732420000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 639919908000000000)
			{
				return new DateTime(639919908000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 640046916000000000)
			{
				return new DateTime(640046916000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 640234404000000000)
			{
				return new DateTime(640234404000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 640367460000000000)
			{
				return new DateTime(640367460000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 640548900000000000)
			{
				return new DateTime(640548900000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 640681956000000000)
			{
				return new DateTime(640681956000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 640863396000000000)
			{
				return new DateTime(640863396000000000, DateTimeKind.Utc);
			}
			return new DateTime(640996452000000000, DateTimeKind.Utc);
		}
		else if (utcTicks < 642574980000000000)
		{
			if (utcTicks < 641183940000000000)
			{
				return new DateTime(641183940000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 641310948000000000)
			{
				return new DateTime(641310948000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 641498436000000000)
			{
				return new DateTime(641498436000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 641625444000000000)
			{
				return new DateTime(641625444000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 641812932000000000)
			{
				return new DateTime(641812932000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 641939940000000000)
			{
				return new DateTime(641939940000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 642127428000000000)
			{
				return new DateTime(642127428000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 642260484000000000)
			{
				return new DateTime(642260484000000000, DateTimeKind.Utc);
			}
			else if (utcTicks < 642441924000000000)
			{
				return new DateTime(642441924000000000, DateTimeKind.Utc);
			}
			// Default for 642441924000000000 <= ticks < 642574980000000000.
			return new DateTime(642574980000000000, DateTimeKind.Utc);
		}
		else if (utcTicks < 642756420000000000)
		{
			// The last boundary that UtcToLocal also contains.
			return new DateTime(642756420000000000, DateTimeKind.Utc);
		}
		#endregion
		// Returned for every instant from 642756420000000000 up to DateTime.MaxValue. The value is
		// not a boundary in UtcToLocal, but it equals the UTC list's final threshold, 6216822000,
		// on the scale described in InitializeUtcThresholds.
		return new DateTime(642815100000000000, DateTimeKind.Utc);
	}
	#endregion Util Methods

	#region ITimeZoneThresholdInfoProvider

	/// <summary>
	/// Lazily builds the UTC list once per instance and then returns the cached read-only
	/// collection. The outer null test skips the lock once the field is set. The second test inside
	/// the lock stops two threads that both saw null from building it twice. The field is therefore
	/// assigned only once, and later calls return that same collection.
	/// </summary>
	IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
	{
		if (_utcThresholds == null)
		{
			// Uses a lock object dedicated to this cache, so callers of GetLocalThresholds or
			// ThresholdInfo are not blocked.
			lock (_lockUtcObj)
			{
				if (_utcThresholds == null)
				{
					// InitializeUtcThresholds is static and allocates fresh objects on every call.
					// Each Converter164 instance therefore keeps its own list, and the lock limits
					// the call to one per instance.
					_utcThresholds = InitializeUtcThresholds();
				}
			}
		}
		return _utcThresholds;
	}

	/// <summary>
	/// Builds the UTC transition list in ascending order. Each TimeZoneThreshold's offset matches
	/// what UtcToLocal adds to instants before that threshold. Thresholds are seconds on a scale
	/// where threshold + 58064688000 equals the tick boundary divided by 10000000. For example,
	/// 284079736 + 58064688000 = 58348767736, which is UtcToLocal's first boundary
	/// 583487677360000000. Offsets are in seconds: 3464 matches 34640000000 ticks.
	/// </summary>
	private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
	{
		// Entries are appended in ascending threshold order. Nothing in this method sorts them, so
		// the order of the statements is the order of the list.
		List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
		// A new offsets list is allocated before every entry. No two thresholds share a list, and
		// a later Add cannot change an earlier entry.
		List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3464, "LMT"));
		// The first threshold, 284079736, corresponds to the tick boundary 583487677360000000; see
		// the arithmetic above.
		ITimeZoneThreshold threshold = new TimeZoneThreshold(284079736, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		// PMT keeps the 3464-second offset, so the amount does not change at the previous
		// threshold.
		offsets.Add(new TimeZoneOffset(3464, "PMT"));
		// 1601506936 + 58064688000 = 59666194936 s, which is UtcToLocal's boundary
		// 596661949360000000 where the offset first becomes one hour.
		threshold = new TimeZoneThreshold(1601506936, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// One hour (3600 s) until 2377202400, which is tick boundary 604418904000000000 where
		// UtcToLocal switches to two hours.
		threshold = new TimeZoneThreshold(2377202400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		// Two hours (7200 s) until 2390425200, which is 604551132000000000 ticks. CET and CEST
		// entries mostly alternate from here.
		threshold = new TimeZoneThreshold(2390425200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// The gap 2407453200 - 2390425200 = 17028000 s matches 604721412000000000 -
		// 604551132000000000 ticks. Differences like this can be used to check a new entry against
		// the tick tables.
		threshold = new TimeZoneThreshold(2407453200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(2420758800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(2438902800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(2452208400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// One hour until 3132003600, which is tick boundary 611966916000000000, the end of the
		// long one-hour stretch in UtcToLocal.
		threshold = new TimeZoneThreshold(3132003600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3213651600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3226352400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3242682000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3258406800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3272835600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3290374800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3309728400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3324330000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3337549200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3354483600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3368998800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3385933200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3400448400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3416691600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3431898000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// First of two consecutive CET entries, 4354902000 and 4362685200, both 3600 s. They
		// mirror UtcToLocal's equal-offset ranges ending at 624195900000000000 and
		// 624273732000000000.
		threshold = new TimeZoneThreshold(4354902000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// Second CET entry of the pair: 4362685200 + 58064688000 = 62427373200 s, which is
		// 624273732000000000 ticks.
		threshold = new TimeZoneThreshold(4362685200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4378410000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4394739600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4409859600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4425584400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4441309200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4457034000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4472758800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4488483600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4504208400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4519933200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4536262800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4551987600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4567712400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4583437200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4599162000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4614886800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4630611600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4646336400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4662061200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4677786000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4693510800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4709235600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4725565200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4741290000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4757014800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4772739600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4788464400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4804189200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4819914000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4835638800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4851363600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4867088400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4882813200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4899142800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		// Two-hour periods get longer from here. 4917286800 - 4899142800 = 18144000 s, compared
		// with 15724800 s for earlier pairs such as 4882813200 - 4867088400. This matches the
		// 181440000000000-tick ranges in UtcToLocal.
		threshold = new TimeZoneThreshold(4917286800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4930592400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4948736400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4962042000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4980186000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4993491600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5012240400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5024941200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5043690000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5056390800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5075139600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5088445200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5106589200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5119894800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5138038800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5151344400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5170093200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5182794000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5201542800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5214243600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5232992400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5245693200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5264442000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5277747600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5295891600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5309197200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5327341200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5340646800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5359395600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5372096400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5390845200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5403546000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5422294800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5435600400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5453744400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5467050000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5485194000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5498499600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5516643600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5529949200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5548698000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5561398800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5580147600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5592848400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5611597200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5624902800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5643046800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5656352400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5674496400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5687802000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5706550800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5719251600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5738000400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5750701200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5769450000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5782755600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5800899600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5814205200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5832349200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5845654800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5863798800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5877104400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5895853200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5908554000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5927302800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5940003600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5958752400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5972058000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5990202000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6003507600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6021651600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6034957200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6053706000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6066406800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6085155600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6097856400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6116605200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6129306000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6148054800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6161360400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6179504400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6192810000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6210954000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// Final entry: one hour until 6216822000, which is 642815100000000000 ticks, the value
		// GetNextDSTChange returns from 642756420000000000 on. UtcToLocal itself keeps adding one
		// hour past this threshold.
		threshold = new TimeZoneThreshold(6216822000, offsets);
		thresholds.Add(threshold);
		// Wrapped in ReadOnlyCollection, so callers get an IReadOnlyList they cannot add to. Once
		// the method returns, the underlying List is reachable only through this wrapper.
		return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
	}

	/// <summary>
	/// Same double-checked lazy initialization as GetUtcThresholds, with its own field and lock
	/// object, so building one list never waits on the other.
	/// </summary>
	IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
	{
		if (_localThresholds == null)
		{
			// The lock is only taken while the cache is still null, so it costs nothing after the
			// first build.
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
	/// Builds the wall-clock counterpart of the UTC list on the same second scale, matching
	/// LocalToUtc's ranges. For most entries, the local threshold is the UTC threshold plus the
	/// offset of the following entry, as in 284079736 + 3464 = 284083200 and 2377202400 + 7200 =
	/// 2377209600. At a fall-back, the single CEST entry ends at the UTC threshold plus one hour.
	/// An extra entry carrying both offsets then covers the repeated hour up to plus two hours.
	/// </summary>
	private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
	{
		List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
		List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3464, "LMT"));
		// 284083200 - 284079736 = 3464. LocalToUtc's first range ends at 583487712000000000 ticks,
		// which is 284083200 + 58064688000 seconds.
		ITimeZoneThreshold threshold = new TimeZoneThreshold(284083200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3464, "PMT"));
		// 1601510536 = 1601506936 + 3600, matching LocalToUtc's bound 596661985360000000. The 136
		// s of wall-clock values that UtcToLocal never produces therefore still carry the
		// 3464-second offset.
		threshold = new TimeZoneThreshold(1601510536, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// 2377209600 = 2377202400 + 7200. The CET range runs on through the skipped hour, as
		// LocalToUtc's one-hour branch does up to 604418976000000000.
		threshold = new TimeZoneThreshold(2377209600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		// CEST ends one hour after the UTC threshold 2390425200, at 2390428800, which is
		// 604551168000000000 ticks and the start of the repeated hour.
		threshold = new TimeZoneThreshold(2390428800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		// The repeated hour from 2390428800 to 2390432400 is listed with both offsets. CEST is
		// added first, which matches LocalToUtc subtracting two hours in this range. Swapping the
		// two Adds would put the list out of step with that method.
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// 2390432400 = 2390425200 + 7200, which is 604551204000000000 ticks, the end of
		// LocalToUtc's repeated-hour range.
		threshold = new TimeZoneThreshold(2390432400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// CET until 2407460400 = 2407453200 + 7200, covering the next skipped hour as well.
		threshold = new TimeZoneThreshold(2407460400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(2420762400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// Second repeated hour: 2420766000 = 2420758800 + 7200, with the same CEST-first order.
		threshold = new TimeZoneThreshold(2420766000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(2438910000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(2452212000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(2452215600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3132010800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3213655200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3213658800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3226359600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3242685600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3242689200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3258414000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3272839200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3272842800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3290382000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3309732000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3309735600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3324337200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3337552800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3337556400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3354490800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3369002400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3369006000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3385940400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3400452000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3400455600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3416698800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(3431901600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(3431905200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// First of two consecutive CET entries: 4354905600 is 4354902000 + 3600, which is
		// LocalToUtc's bound 624195936000000000.
		threshold = new TimeZoneThreshold(4354905600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// 4362692400 is 4362685200 + 7200, which is 624273804000000000 ticks, where LocalToUtc's
		// second one-hour range ends.
		threshold = new TimeZoneThreshold(4362692400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4378413600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4378417200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4394746800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4409863200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4409866800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4425591600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4441312800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4441316400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4457041200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4472762400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4472766000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4488490800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4504212000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4504215600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4519940400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4536266400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4536270000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4551994800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4567716000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4567719600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4583444400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4599165600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4599169200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4614894000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4630615200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4630618800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4646343600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4662064800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4662068400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4677793200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4693514400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4693518000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4709242800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4725568800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4725572400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4741297200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4757018400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4757022000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4772746800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4788468000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4788471600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4804196400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4819917600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4819921200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4835646000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4851367200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4851370800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4867095600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4882816800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4882820400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4899150000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4917290400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// 4917294000 + 58064688000 = 62981982000 s, which is 629819820000000000 ticks. That is the
		// upper end of the LocalToUtc range that merges the longer two-hour period with its
		// repeated hour.
		threshold = new TimeZoneThreshold(4917294000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4930599600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4948740000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4948743600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4962049200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(4980189600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4980193200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(4993498800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5012244000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5012247600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5024948400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5043693600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5043697200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5056398000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5075143200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5075146800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5088452400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5106592800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5106596400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5119902000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5138042400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5138046000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5151351600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5170096800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5170100400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5182801200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5201546400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5201550000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5214250800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5232996000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5232999600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5245700400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5264445600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5264449200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5277754800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5295895200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5295898800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5309204400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5327344800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5327348400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5340654000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5359399200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5359402800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5372103600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5390848800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5390852400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5403553200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5422298400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5422302000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5435607600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5453748000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5453751600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5467057200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5485197600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5485201200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5498506800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5516647200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5516650800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5529956400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5548701600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5548705200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5561406000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5580151200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5580154800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5592855600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5611600800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5611604400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5624910000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5643050400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5643054000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5656359600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5674500000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5674503600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5687809200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5706554400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5706558000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5719258800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5738004000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5738007600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5750708400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5769453600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5769457200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5782762800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5800903200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5800906800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5814212400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5832352800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5832356400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5845662000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5863802400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5863806000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5877111600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5895856800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5895860400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5908561200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5927306400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5927310000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5940010800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5958756000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5958759600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5972065200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(5990205600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(5990209200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6003514800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6021655200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6021658800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6034964400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6053709600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6053713200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6066414000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6085159200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6085162800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6097863600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6116608800, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6116612400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6129313200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6148058400, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6148062000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6161367600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6179508000, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6179511600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6192817200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		threshold = new TimeZoneThreshold(6210957600, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(7200, "CEST"));
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		threshold = new TimeZoneThreshold(6210961200, offsets);
		thresholds.Add(threshold);
		offsets = new List<ITimeZoneOffset>();
		offsets.Add(new TimeZoneOffset(3600, "CET"));
		// Last local threshold: 6216825600 = 6216822000 + 3600. LocalToUtc continues with one hour
		// beyond it.
		threshold = new TimeZoneThreshold(6216825600, offsets);
		thresholds.Add(threshold);
		// Read-only wrapper, as for the UTC list.
		return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
	}

	/// <summary>
	/// Lazily creates a single TimeZoneThresholdInfo from this converter, using the same
	/// double-checked pattern with a third lock, and returns that object on every later read.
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
						// The constructor runs inside the lock, so it is called at most once per
						// converter instance.
						_infoObj = new TimeZoneThresholdInfo(this);
					}
				}
			}
			return _infoObj;
		}
	}
	#endregion ITimeZoneThresholdInfoProvider
	/// <summary>
	/// Cached UTC threshold list. It is null until the first GetUtcThresholds call and is never
	/// reassigned after that.
	/// </summary>
	private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
	/// <summary>
	/// Cached local threshold list. It is null until the first GetLocalThresholds call and is
	/// assigned only there.
	/// </summary>
	private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
	/// <summary>
	/// Cached ThresholdInfo result. It is assigned once, inside its lock.
	/// </summary>
	private TimeZoneThresholdInfo _infoObj;
	/// <summary>
	/// One lock object per cache. Each is private and readonly, so outside code cannot lock on it
	/// and the reference never changes between the two null tests.
	/// </summary>
	private readonly object _lockUtcObj = new object();
	/// <summary>
	/// Guards only _localThresholds.
	/// </summary>
	private readonly object _lockLocalObj = new object();
	/// <summary>
	/// Guards only _infoObj.
	/// </summary>
	private readonly object _lockInfoObj = new object();
}
}
