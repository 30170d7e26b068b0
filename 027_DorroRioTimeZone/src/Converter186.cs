/*
 * Converts instants between UTC and one zone's local clock using hard-coded DateTime tick
 * boundaries, and publishes the same transitions as lazily built threshold tables. UtcToLocal and
 * LocalToUtc each walk a nested if-tree of ascending boundaries and add or subtract a fixed offset
 * of 4920, 3600 or 7200 seconds. GetNextDSTChange first turns any non-UTC input into UTC through
 * LocalToUtc, then returns the next boundary where the offset changes. The threshold lists hold
 * the same boundaries in seconds, where seconds s correspond to ticks (s + 58064688000) ×
 * 10,000,000, so the tables and the if-trees must be edited together.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// Implements both the conversion interface and the threshold provider interface. Every member
	/// except the two name properties is an explicit interface implementation, so callers must hold
	/// the object as ITimeConverter or ITimeZoneThresholdInfoProvider to reach them. The three
	/// conversion methods use no fields. Each instance keeps its own lazily built threshold lists
	/// and info object behind three separate lock objects, so two instances build and hold separate
	/// copies.
	/// </summary>
	internal sealed class Converter186 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Returns a constant literal that is not derived from the tables, so it is the same for
		/// every instance and every call.
		/// </summary>
		public string TimeZoneId
		{
			get { return "186"; }
		}

		/// <summary>
		/// No method in this class reads this name, so changing it alters only what callers see,
		/// not any offset the converter computes.
		/// </summary>
		public string TimeZoneName
		{
			get { return "Europe/Sarajevo"; }
		}

		/// <summary>
		/// Finds the interval that holds the UTC ticks and adds that interval's fixed offset. The
		/// outer tests step through the boundaries ten at a time; one inner block of at most nine
		/// tests then picks the interval. Each test is a strict less-than, so a value exactly on a
		/// boundary falls into the later interval. Example: 612500000000000000 passes the first
		/// outer test, fails the tests at 594216814800000000 and 612297720000000000, meets
		/// 612783396000000000 and gets two hours, giving 612500072000000000.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			// Only Ticks is read and the argument's Kind is never checked, so a Local or
			// Unspecified value is handled as if it already held UTC ticks. The result is always
			// created with Kind Unspecified, never Local.
			long ticks = utc.Ticks;
			
			// The first outer bound, 613689732000000000, is the tenth table boundary; the nine
			// inner tests plus this block's final return cover the first ten intervals. Each later
			// outer block does the same for the next ten boundaries, so inserting a boundary means
			// regrouping every block after it.
			if (ticks < 613689732000000000L)
			{
				// Ticks before the first boundary use the 4920-second offset that the threshold
				// table labels LMT; 49200000000 ticks is 4920 seconds at 10,000,000 ticks per
				// second.
				if (ticks < 594216814800000000L)
				{
					// Example: 500000000000000000 becomes 500049200000000000. No clamp is needed,
					// because adding a positive offset to a non-negative tick count cannot go
					// below zero.
					return new DateTime(ticks + 49200000000L, DateTimeKind.Unspecified);
				}
				// From the first boundary up to 612297720000000000 the offset is one hour,
				// 36000000000 ticks. This is the CET entry whose seconds value 3165084000 converts
				// to this boundary: (3165084000 + 58064688000) × 10,000,000.
				if (ticks < 612297720000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				// The interval ending at 612783396000000000 gets the two-hour offset, 72000000000
				// ticks. From here the block changes between two hours and one hour as boundaries
				// are crossed, in the same order as the CEST and CET entries of the UTC threshold
				// table.
				if (ticks < 612783396000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 612910404000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 613073700000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 613230948000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 613388196000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				// The tests at 613466748000000000 and 613576548000000000 both add one hour. They
				// are kept apart because the UTC table holds two consecutive CET entries for them,
				// so the offset does not change at 613466748000000000. GetNextDSTChange leaves
				// that boundary out for the same reason.
				if (ticks < 613466748000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 613576548000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				// Reaching this return means the ticks lie in [613576548000000000,
				// 613689732000000000). The table entry for that interval is CEST, so two hours are
				// added.
				return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
			}
			// Second group, bounded by 626795748000000000. It again opens with two one-hour
			// intervals, matching the two consecutive CET entries 4478108400 and 4488483600 in the
			// table.
			if (ticks < 626795748000000000L)
			{
				// Between 613689732000000000 and 625427964000000000 the offset is one hour, and
				// the next test, up to 625531716000000000, also gives one hour. Because the
				// boundary between them changes nothing, GetNextDSTChange goes from
				// 613689732000000000 straight to 625531716000000000.
				if (ticks < 625427964000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 625531716000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				// From here on, each boundary switches the offset between two hours and one hour.
				// The remaining tests in every group therefore alternate 72000000000 and
				// 36000000000 ticks, up to the final return.
				if (ticks < 625688964000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 625846212000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 626009508000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 626166756000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 626324004000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 626481252000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 626638500000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				// Fallthrough of the second group: ticks in [626638500000000000,
				// 626795748000000000) get one hour. The next group's first interval then gets two,
				// so the alternation continues across group edges.
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// Third group, bounded by 628374276000000000. From this group on, each outer bound is
			// a boundary where the offset rises from one hour to two: the fallthrough before it
			// adds one hour, and the first test of the next group adds two.
			if (ticks < 628374276000000000L)
			{
				if (ticks < 626952996000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 627110244000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 627267492000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 627424740000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 627581988000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 627739236000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 627902532000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 628059780000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 628217028000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// Fourth group. The outer tests only work in ascending order, because each inner block
			// assumes that every earlier outer test failed; its values therefore start at the
			// previous outer bound.
			if (ticks < 629952804000000000L)
			{
				if (ticks < 628531524000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 628688772000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 628846020000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629003268000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629160516000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629317764000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629475012000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629638308000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629819748000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// Example through the fifth group: 630500000000000000 fails the outer tests up to
			// 629952804000000000 and passes 631531332000000000. Inside, it fails
			// 630134244000000000, 630267300000000000 and 630448740000000000 and meets
			// 630581796000000000, so one hour is added, giving 630500036000000000.
			if (ticks < 631531332000000000L)
			{
				if (ticks < 630134244000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 630267300000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 630448740000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 630581796000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 630769284000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 630896292000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 631083780000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 631210788000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 631398276000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// Sixth group, bounded by 633103812000000000. Its ten boundaries match the UTC table
			// entries in order, with the offset alternating at each one; every inner test value is
			// also a value returned by GetNextDSTChange.
			if (ticks < 633103812000000000L)
			{
				if (ticks < 631712772000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 631845828000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632027268000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632160324000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632347812000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632474820000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632662308000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632789316000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632976804000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// Example at an exact boundary: 633424356000000000 fails the test at that value,
			// because the comparison is strict, and passes the next one, 633605796000000000. The
			// instant of the switch therefore already gets the new two-hour offset, giving
			// 633424428000000000.
			if (ticks < 634682340000000000L)
			{
				if (ticks < 633291300000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 633424356000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 633605796000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 633738852000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 633920292000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 634053348000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 634240836000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 634367844000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 634555332000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// Eighth group, bounded by 636260868000000000; same layout: nine inner tests and a
			// one-hour fallthrough.
			if (ticks < 636260868000000000L)
			{
				if (ticks < 634869828000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635002884000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635184324000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635317380000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635498820000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635631876000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635813316000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635946372000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 636133860000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// Ninth group, bounded by 637839396000000000. An instant between 637712388000000000
			// and this bound reaches the fallthrough and gets one hour.
			if (ticks < 637839396000000000L)
			{
				if (ticks < 636448356000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 636575364000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 636762852000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 636895908000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 637077348000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 637210404000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 637391844000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 637524900000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 637712388000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			if (ticks < 639417924000000000L)
			{
				if (ticks < 638026884000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638153892000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638341380000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638474436000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638655876000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638788932000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638970372000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 639103428000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 639284868000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// Eleventh group, bounded by 640996452000000000; it continues the strict alternation
			// of two-hour and one-hour intervals.
			if (ticks < 640996452000000000L)
			{
				if (ticks < 639605412000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 639732420000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 639919908000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640046916000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640234404000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640367460000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640548900000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640681956000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640863396000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// Twelfth and last full group, bounded by 642574980000000000, which is the 120th table
			// boundary counted from the first.
			if (ticks < 642574980000000000L)
			{
				if (ticks < 641183940000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 641310948000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 641498436000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 641625444000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 641812932000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 641939940000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 642127428000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 642260484000000000L)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 642441924000000000L)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// After the last full group only two intervals remain. Up to 642756420000000000 the
			// offset is two hours.
			if (ticks < 642756420000000000L)
			{
				return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
			}
			// Everything at or after 642756420000000000 gets one hour with no later boundary, so
			// the table's last value, 642815100000000000, is never tested here. For ticks within
			// 36000000000 of DateTime.MaxValue the sum leaves the DateTime range, and the
			// constructor throws ArgumentOutOfRangeException.
			return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Maps a local clock reading to UTC: it finds the local interval that holds the ticks,
		/// subtracts that interval's offset and marks the result Utc. Local boundaries are UTC
		/// boundaries shifted by one or two hours, so they differ from UtcToLocal's. The tree is
		/// shaped differently too: one split, then sub-blocks of uneven size. Readings that occur
		/// twice, and readings that the clock skips, each get a single answer, and which one
		/// depends on how the branches are laid out.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			// As in UtcToLocal, only Ticks is read, so a value marked Utc is converted as though
			// it were a local reading.
			long ticks = local.Ticks;

			// Below 634367916000000000 the search goes through nine sub-blocks and a linear tail;
			// at or above it, through eight sub-blocks and a final return. The split value is the
			// UTC boundary 634367844000000000 plus two hours, where the offset rises from one hour
			// to two. Sub-block bounds are local boundaries of three kinds: a rising switch plus
			// two hours, or the start or the end of a repeated hour.
			if (ticks < 634367916000000000L)
			{
				if (ticks < 613388268000000000L)
				{
					// The first local bound, 594216850800000000, is the first UTC boundary plus
					// one hour rather than plus 4920 seconds. Readings below it subtract the
					// 4920-second offset.
					if (ticks < 594216850800000000L)
					{
						// Math.Max clamps the result at tick 0. A reading such as 30000000000
						// would give a negative tick count, which the DateTime constructor
						// rejects; instead it yields tick 0 marked Utc. This is the only branch
						// that can go below zero, since the others start far above one offset.
						return new DateTime(Math.Max(ticks - 49200000000L, 0L), DateTimeKind.Utc);
					}
					// Readings up to 612297792000000000, which is the UTC boundary
					// 612297720000000000 plus two hours, subtract one hour. This includes the hour
					// the clock skips when the offset rises: local 612297770000000000 gives UTC
					// 612297734000000000, which UtcToLocal maps to 612297806000000000. The 1320
					// seconds just above 594216850800000000 also land here rather than in the
					// 4920-second branch.
					if (ticks < 612297792000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					// Each switch from two hours back to one produces two adjacent tests with the
					// same result. Readings below 612783432000000000, the UTC boundary
					// 612783396000000000 plus one hour, are two-hour readings that occur only
					// once.
					if (ticks < 612783432000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					// Readings in [612783432000000000, 612783468000000000) occur twice on the
					// local clock. The local table lists CEST then CET for this span, and the code
					// uses the two-hour offset. Example: 612783450000000000 gives
					// 612783378000000000. That lies before the switch at 612783396000000000, so
					// UtcToLocal maps it back to the same reading; the later one-hour instant with
					// the same clock value is never returned.
					if (ticks < 612783468000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					// After the repeated hour, one hour applies up to 612910476000000000: the next
					// rising switch, 612910404000000000, plus two hours. This span includes the
					// hour skipped at that switch.
					if (ticks < 612910476000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					// The next falling switch follows the same pair pattern: 613073736000000000
					// ends the plain two-hour span and 613073772000000000 ends the repeated hour.
					if (ticks < 613073736000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 613073772000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 613231020000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					// Fallthrough: readings in [613231020000000000, 613388268000000000) subtract
					// two hours. This one return covers both the plain two-hour span and the
					// repeated hour ending at the sub-block bound, since both use the same offset.
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				// Second sub-block, bounded by 626009544000000000, the UTC boundary
				// 626009508000000000 plus one hour, where a repeated hour starts. That hour is
				// handled by the first test of the next sub-block, which gives the same two-hour
				// result.
				if (ticks < 626009544000000000L)
				{
					// Readings below 613466784000000000 subtract one hour. This bound is the UTC
					// boundary 613466748000000000 plus one hour. The table has CET on both sides
					// of that boundary, so no hour is skipped or repeated and a single test is
					// enough.
					if (ticks < 613466784000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					// The next one-hour span ends at 613576620000000000, the UTC boundary
					// 613576548000000000 plus two hours, because the offset rises there.
					if (ticks < 613576620000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 613689768000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 613689804000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					// Another one-hour pair: 625428000000000000 is 625427964000000000 plus one
					// hour, between two CET entries, and 625531788000000000 is the rising switch
					// 625531716000000000 plus two hours.
					if (ticks < 625428000000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 625531788000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 625689000000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 625689036000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 625846284000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				// Example through the third sub-block: 626400000000000000 fails
				// 626009580000000000, 626166828000000000, 626324040000000000 and
				// 626324076000000000 and meets 626481324000000000, so one hour is subtracted,
				// giving 626399964000000000. UtcToLocal adds one hour to that, giving back the
				// reading.
				if (ticks < 626953068000000000L)
				{
					if (ticks < 626009580000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626166828000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626324040000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626324076000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626481324000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626638536000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626638572000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 626795820000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				// This sub-block ends with a one-hour return, not a two-hour one. Its bound,
				// 628059852000000000, is the rising switch 628059780000000000 plus two hours, so
				// the last span before it is a one-hour span that includes the skipped hour.
				if (ticks < 628059852000000000L)
				{
					if (ticks < 627110316000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 627267528000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 627267564000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 627424812000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 627582024000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 627582060000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 627739308000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 627902568000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 627902604000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				// Fifth sub-block. Its bound, 629160552000000000, is the start of a repeated hour,
				// like 626009544000000000. The two-hour readings just below it are caught by the
				// fallthrough return.
				if (ticks < 629160552000000000L)
				{
					if (ticks < 628217064000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 628217100000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 628374348000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 628531560000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 628531596000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 628688844000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 628846056000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 628846092000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 629003340000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				// Sixth sub-block, bounded by 630134316000000000, the end of a repeated hour. Its
				// fallthrough covers [629952876000000000, 630134316000000000): a plain two-hour
				// span followed by the repeated hour.
				if (ticks < 630134316000000000L)
				{
					if (ticks < 629160588000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 629317836000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 629475048000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 629475084000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 629638380000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 629819784000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 629819820000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 629952876000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				// Seventh sub-block, bounded by 631210860000000000, a rising switch plus two
				// hours, so it again ends with a one-hour return.
				if (ticks < 631210860000000000L)
				{
					if (ticks < 630267372000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 630448776000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 630448812000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 630581868000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 630769320000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 630769356000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 630896364000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 631083816000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 631083852000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 632347848000000000L)
				{
					if (ticks < 631398312000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 631398348000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 631531404000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 631712808000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 631712844000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 631845900000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 632027304000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 632027340000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 632160396000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 633291372000000000L)
				{
					if (ticks < 632347884000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 632474892000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 632662344000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 632662380000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 632789388000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					if (ticks < 632976840000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 632976876000000000L)
					{
						return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
					}
					if (ticks < 633103884000000000L)
					{
						return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
					}
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				// Linear tail of the first outer block. It covers readings from 633291372000000000
				// up to 634367916000000000 with no further sub-block.
				if (ticks < 633424428000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 633605832000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 633605868000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 633738924000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 633920328000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 633920364000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634053420000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634240872000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634240908000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				// Readings from 634240908000000000 up to the outer split subtract one hour,
				// including the hour skipped when the offset rises at UTC 634367844000000000.
				return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
			}
			// First block above the outer split. Readings there start in a two-hour span, so the
			// block opens with a two-hour test followed by the repeated-hour test.
			if (ticks < 635498856000000000L)
			{
				if (ticks < 634555368000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634555404000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634682412000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634869864000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634869900000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635002956000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635184360000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635184396000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635317452000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
			}
			// Bounded by 636448428000000000, the end of the repeated hour after the UTC switch at
			// 636448356000000000. The block's fallthrough returns two hours for the plain span and
			// the repeated hour together.
			if (ticks < 636448428000000000L)
			{
				if (ticks < 635498892000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635631948000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635813352000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635813388000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635946444000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 636133896000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 636133932000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 636260940000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
			}
			// Bounded by 637524972000000000, the rising switch 637524900000000000 plus two hours;
			// its fallthrough subtracts one hour.
			if (ticks < 637524972000000000L)
			{
				if (ticks < 636575436000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 636762888000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 636762924000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 636895980000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637077384000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637077420000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637210476000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637391880000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637391916000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
			}
			// Bounded by 638655912000000000, the start of a repeated hour. The next block's first
			// test covers that hour, so the hour is split across two blocks that both subtract two
			// hours.
			if (ticks < 638655912000000000L)
			{
				if (ticks < 637712424000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637712460000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637839468000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638026920000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638026956000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638153964000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638341416000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638341452000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638474508000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
			}
			if (ticks < 639605484000000000L)
			{
				if (ticks < 638655948000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638789004000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638970408000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638970444000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 639103500000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 639284904000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 639284940000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 639417996000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
			}
			// Bounded by 640682028000000000, the rising switch 640681956000000000 plus two hours;
			// it ends with a one-hour return, as all blocks bounded this way do.
			if (ticks < 640682028000000000L)
			{
				if (ticks < 639732492000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 639919944000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 639919980000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640046988000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640234440000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640234476000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640367532000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640548936000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640548972000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
			}
			if (ticks < 641812968000000000L)
			{
				if (ticks < 640863432000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640863468000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640996524000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 641183976000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 641184012000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 641311020000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 641498472000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 641498508000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 641625516000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
			}
			// Last sub-block. Example: 641812990000000000 fails every earlier outer bound, passes
			// 642756492000000000, then meets 641813004000000000. Two hours are subtracted, giving
			// 641812918000000000, which lies before the switch at 641812932000000000 and so maps
			// back to the same reading.
			if (ticks < 642756492000000000L)
			{
				if (ticks < 641813004000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 641940012000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 642127464000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 642127500000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 642260556000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				if (ticks < 642441960000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 642441996000000000L)
				{
					return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
				}
				if (ticks < 642575052000000000L)
				{
					return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
				}
				return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
			}
			// Readings at or above 642756492000000000 subtract one hour with no upper limit. That
			// bound converts from the local threshold 6210961200, the last one LocalToUtc tests.
			return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
		}

		/// <summary>
		/// Returns, as a Utc DateTime, the first boundary strictly after the given instant at which
		/// the offset changes. Unlike UtcToLocal's tree, it leaves out 613466748000000000 and
		/// 625427964000000000, where the offset is one hour on both sides. Its groups therefore sit
		/// two boundaries later: the first outer bound is 625531716000000000.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Any Kind other than Utc, including Local, is read as a clock reading in this zone
			// and converted through LocalToUtc; the machine's own zone plays no part. The cast is
			// needed because LocalToUtc is an explicit interface implementation. Example:
			// Unspecified 612500072000000000 becomes 612500000000000000, and the next change found
			// is 612783396000000000. A reading in a repeated hour uses the earlier instant.
			if (current.Kind != DateTimeKind.Utc) {
				current = ((ITimeConverter)this).LocalToUtc(current);
			}
			// From here the ticks are always UTC, either given directly or produced by LocalToUtc,
			// so every comparison below uses UTC boundaries.
			long ticks = current.Ticks;

			// A strict less-than returns the next boundary after the instant, never the instant
			// itself. An input exactly at 612297720000000000 fails that test and receives
			// 612783396000000000, so callers can step through changes by passing each result back
			// in.
			if (ticks < 625531716000000000L)
			{
				if (ticks < 594216814800000000L)
				{
					return new DateTime(594216814800000000L, DateTimeKind.Utc);
				}
				if (ticks < 612297720000000000L)
				{
					return new DateTime(612297720000000000L, DateTimeKind.Utc);
				}
				if (ticks < 612783396000000000L)
				{
					return new DateTime(612783396000000000L, DateTimeKind.Utc);
				}
				if (ticks < 612910404000000000L)
				{
					return new DateTime(612910404000000000L, DateTimeKind.Utc);
				}
				if (ticks < 613073700000000000L)
				{
					return new DateTime(613073700000000000L, DateTimeKind.Utc);
				}
				if (ticks < 613230948000000000L)
				{
					return new DateTime(613230948000000000L, DateTimeKind.Utc);
				}
				if (ticks < 613388196000000000L)
				{
					return new DateTime(613388196000000000L, DateTimeKind.Utc);
				}
				// The tree goes from 613388196000000000 straight to 613576548000000000, skipping
				// 613466748000000000. Example: UTC 613400000000000000 returns 613576548000000000.
				if (ticks < 613576548000000000L)
				{
					return new DateTime(613576548000000000L, DateTimeKind.Utc);
				}
				if (ticks < 613689732000000000L)
				{
					return new DateTime(613689732000000000L, DateTimeKind.Utc);
				}
				// The fallthrough returns 625531716000000000, skipping 625427964000000000, another
				// boundary with one hour on both sides.
				return new DateTime(625531716000000000L, DateTimeKind.Utc);
			}
			// From here on, every UTC boundary changes the offset, so the values returned match
			// UtcToLocal's boundaries one for one, grouped ten per outer block.
			if (ticks < 627110244000000000L)
			{
				if (ticks < 625688964000000000L)
				{
					return new DateTime(625688964000000000L, DateTimeKind.Utc);
				}
				if (ticks < 625846212000000000L)
				{
					return new DateTime(625846212000000000L, DateTimeKind.Utc);
				}
				if (ticks < 626009508000000000L)
				{
					return new DateTime(626009508000000000L, DateTimeKind.Utc);
				}
				if (ticks < 626166756000000000L)
				{
					return new DateTime(626166756000000000L, DateTimeKind.Utc);
				}
				if (ticks < 626324004000000000L)
				{
					return new DateTime(626324004000000000L, DateTimeKind.Utc);
				}
				if (ticks < 626481252000000000L)
				{
					return new DateTime(626481252000000000L, DateTimeKind.Utc);
				}
				if (ticks < 626638500000000000L)
				{
					return new DateTime(626638500000000000L, DateTimeKind.Utc);
				}
				if (ticks < 626795748000000000L)
				{
					return new DateTime(626795748000000000L, DateTimeKind.Utc);
				}
				if (ticks < 626952996000000000L)
				{
					return new DateTime(626952996000000000L, DateTimeKind.Utc);
				}
				return new DateTime(627110244000000000L, DateTimeKind.Utc);
			}
			// Example: UTC 628100000000000000 fails the outer tests at 625531716000000000 and
			// 627110244000000000 and passes 628688772000000000. Inside, it fails up to
			// 628059780000000000 and meets 628217028000000000, which is returned.
			if (ticks < 628688772000000000L)
			{
				if (ticks < 627267492000000000L)
				{
					return new DateTime(627267492000000000L, DateTimeKind.Utc);
				}
				if (ticks < 627424740000000000L)
				{
					return new DateTime(627424740000000000L, DateTimeKind.Utc);
				}
				if (ticks < 627581988000000000L)
				{
					return new DateTime(627581988000000000L, DateTimeKind.Utc);
				}
				if (ticks < 627739236000000000L)
				{
					return new DateTime(627739236000000000L, DateTimeKind.Utc);
				}
				if (ticks < 627902532000000000L)
				{
					return new DateTime(627902532000000000L, DateTimeKind.Utc);
				}
				if (ticks < 628059780000000000L)
				{
					return new DateTime(628059780000000000L, DateTimeKind.Utc);
				}
				if (ticks < 628217028000000000L)
				{
					return new DateTime(628217028000000000L, DateTimeKind.Utc);
				}
				if (ticks < 628374276000000000L)
				{
					return new DateTime(628374276000000000L, DateTimeKind.Utc);
				}
				if (ticks < 628531524000000000L)
				{
					return new DateTime(628531524000000000L, DateTimeKind.Utc);
				}
				return new DateTime(628688772000000000L, DateTimeKind.Utc);
			}
			if (ticks < 630267300000000000L)
			{
				if (ticks < 628846020000000000L)
				{
					return new DateTime(628846020000000000L, DateTimeKind.Utc);
				}
				if (ticks < 629003268000000000L)
				{
					return new DateTime(629003268000000000L, DateTimeKind.Utc);
				}
				if (ticks < 629160516000000000L)
				{
					return new DateTime(629160516000000000L, DateTimeKind.Utc);
				}
				if (ticks < 629317764000000000L)
				{
					return new DateTime(629317764000000000L, DateTimeKind.Utc);
				}
				if (ticks < 629475012000000000L)
				{
					return new DateTime(629475012000000000L, DateTimeKind.Utc);
				}
				if (ticks < 629638308000000000L)
				{
					return new DateTime(629638308000000000L, DateTimeKind.Utc);
				}
				if (ticks < 629819748000000000L)
				{
					return new DateTime(629819748000000000L, DateTimeKind.Utc);
				}
				if (ticks < 629952804000000000L)
				{
					return new DateTime(629952804000000000L, DateTimeKind.Utc);
				}
				if (ticks < 630134244000000000L)
				{
					return new DateTime(630134244000000000L, DateTimeKind.Utc);
				}
				return new DateTime(630267300000000000L, DateTimeKind.Utc);
			}
			if (ticks < 631845828000000000L)
			{
				if (ticks < 630448740000000000L)
				{
					return new DateTime(630448740000000000L, DateTimeKind.Utc);
				}
				if (ticks < 630581796000000000L)
				{
					return new DateTime(630581796000000000L, DateTimeKind.Utc);
				}
				if (ticks < 630769284000000000L)
				{
					return new DateTime(630769284000000000L, DateTimeKind.Utc);
				}
				if (ticks < 630896292000000000L)
				{
					return new DateTime(630896292000000000L, DateTimeKind.Utc);
				}
				if (ticks < 631083780000000000L)
				{
					return new DateTime(631083780000000000L, DateTimeKind.Utc);
				}
				if (ticks < 631210788000000000L)
				{
					return new DateTime(631210788000000000L, DateTimeKind.Utc);
				}
				if (ticks < 631398276000000000L)
				{
					return new DateTime(631398276000000000L, DateTimeKind.Utc);
				}
				if (ticks < 631531332000000000L)
				{
					return new DateTime(631531332000000000L, DateTimeKind.Utc);
				}
				if (ticks < 631712772000000000L)
				{
					return new DateTime(631712772000000000L, DateTimeKind.Utc);
				}
				return new DateTime(631845828000000000L, DateTimeKind.Utc);
			}
			if (ticks < 633424356000000000L)
			{
				if (ticks < 632027268000000000L)
				{
					return new DateTime(632027268000000000L, DateTimeKind.Utc);
				}
				if (ticks < 632160324000000000L)
				{
					return new DateTime(632160324000000000L, DateTimeKind.Utc);
				}
				if (ticks < 632347812000000000L)
				{
					return new DateTime(632347812000000000L, DateTimeKind.Utc);
				}
				if (ticks < 632474820000000000L)
				{
					return new DateTime(632474820000000000L, DateTimeKind.Utc);
				}
				if (ticks < 632662308000000000L)
				{
					return new DateTime(632662308000000000L, DateTimeKind.Utc);
				}
				if (ticks < 632789316000000000L)
				{
					return new DateTime(632789316000000000L, DateTimeKind.Utc);
				}
				if (ticks < 632976804000000000L)
				{
					return new DateTime(632976804000000000L, DateTimeKind.Utc);
				}
				if (ticks < 633103812000000000L)
				{
					return new DateTime(633103812000000000L, DateTimeKind.Utc);
				}
				if (ticks < 633291300000000000L)
				{
					return new DateTime(633291300000000000L, DateTimeKind.Utc);
				}
				return new DateTime(633424356000000000L, DateTimeKind.Utc);
			}
			if (ticks < 635002884000000000L)
			{
				if (ticks < 633605796000000000L)
				{
					return new DateTime(633605796000000000L, DateTimeKind.Utc);
				}
				if (ticks < 633738852000000000L)
				{
					return new DateTime(633738852000000000L, DateTimeKind.Utc);
				}
				if (ticks < 633920292000000000L)
				{
					return new DateTime(633920292000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634053348000000000L)
				{
					return new DateTime(634053348000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634240836000000000L)
				{
					return new DateTime(634240836000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634367844000000000L)
				{
					return new DateTime(634367844000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634555332000000000L)
				{
					return new DateTime(634555332000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634682340000000000L)
				{
					return new DateTime(634682340000000000L, DateTimeKind.Utc);
				}
				if (ticks < 634869828000000000L)
				{
					return new DateTime(634869828000000000L, DateTimeKind.Utc);
				}
				return new DateTime(635002884000000000L, DateTimeKind.Utc);
			}
			if (ticks < 636575364000000000L)
			{
				if (ticks < 635184324000000000L)
				{
					return new DateTime(635184324000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635317380000000000L)
				{
					return new DateTime(635317380000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635498820000000000L)
				{
					return new DateTime(635498820000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635631876000000000L)
				{
					return new DateTime(635631876000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635813316000000000L)
				{
					return new DateTime(635813316000000000L, DateTimeKind.Utc);
				}
				if (ticks < 635946372000000000L)
				{
					return new DateTime(635946372000000000L, DateTimeKind.Utc);
				}
				if (ticks < 636133860000000000L)
				{
					return new DateTime(636133860000000000L, DateTimeKind.Utc);
				}
				if (ticks < 636260868000000000L)
				{
					return new DateTime(636260868000000000L, DateTimeKind.Utc);
				}
				if (ticks < 636448356000000000L)
				{
					return new DateTime(636448356000000000L, DateTimeKind.Utc);
				}
				return new DateTime(636575364000000000L, DateTimeKind.Utc);
			}
			if (ticks < 638153892000000000L)
			{
				if (ticks < 636762852000000000L)
				{
					return new DateTime(636762852000000000L, DateTimeKind.Utc);
				}
				if (ticks < 636895908000000000L)
				{
					return new DateTime(636895908000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637077348000000000L)
				{
					return new DateTime(637077348000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637210404000000000L)
				{
					return new DateTime(637210404000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637391844000000000L)
				{
					return new DateTime(637391844000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637524900000000000L)
				{
					return new DateTime(637524900000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637712388000000000L)
				{
					return new DateTime(637712388000000000L, DateTimeKind.Utc);
				}
				if (ticks < 637839396000000000L)
				{
					return new DateTime(637839396000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638026884000000000L)
				{
					return new DateTime(638026884000000000L, DateTimeKind.Utc);
				}
				return new DateTime(638153892000000000L, DateTimeKind.Utc);
			}
			if (ticks < 639732420000000000L)
			{
				if (ticks < 638341380000000000L)
				{
					return new DateTime(638341380000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638474436000000000L)
				{
					return new DateTime(638474436000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638655876000000000L)
				{
					return new DateTime(638655876000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638788932000000000L)
				{
					return new DateTime(638788932000000000L, DateTimeKind.Utc);
				}
				if (ticks < 638970372000000000L)
				{
					return new DateTime(638970372000000000L, DateTimeKind.Utc);
				}
				if (ticks < 639103428000000000L)
				{
					return new DateTime(639103428000000000L, DateTimeKind.Utc);
				}
				if (ticks < 639284868000000000L)
				{
					return new DateTime(639284868000000000L, DateTimeKind.Utc);
				}
				if (ticks < 639417924000000000L)
				{
					return new DateTime(639417924000000000L, DateTimeKind.Utc);
				}
				if (ticks < 639605412000000000L)
				{
					return new DateTime(639605412000000000L, DateTimeKind.Utc);
				}
				return new DateTime(639732420000000000L, DateTimeKind.Utc);
			}
			if (ticks < 641310948000000000L)
			{
				if (ticks < 639919908000000000L)
				{
					return new DateTime(639919908000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640046916000000000L)
				{
					return new DateTime(640046916000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640234404000000000L)
				{
					return new DateTime(640234404000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640367460000000000L)
				{
					return new DateTime(640367460000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640548900000000000L)
				{
					return new DateTime(640548900000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640681956000000000L)
				{
					return new DateTime(640681956000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640863396000000000L)
				{
					return new DateTime(640863396000000000L, DateTimeKind.Utc);
				}
				if (ticks < 640996452000000000L)
				{
					return new DateTime(640996452000000000L, DateTimeKind.Utc);
				}
				if (ticks < 641183940000000000L)
				{
					return new DateTime(641183940000000000L, DateTimeKind.Utc);
				}
				return new DateTime(641310948000000000L, DateTimeKind.Utc);
			}
			// Past 641310948000000000 the remaining boundaries are tested one by one, without an
			// outer group.
			if (ticks < 641498436000000000L)
			{
				return new DateTime(641498436000000000L, DateTimeKind.Utc);
			}
			if (ticks < 641625444000000000L)
			{
				return new DateTime(641625444000000000L, DateTimeKind.Utc);
			}
			if (ticks < 641812932000000000L)
			{
				return new DateTime(641812932000000000L, DateTimeKind.Utc);
			}
			if (ticks < 641939940000000000L)
			{
				return new DateTime(641939940000000000L, DateTimeKind.Utc);
			}
			if (ticks < 642127428000000000L)
			{
				return new DateTime(642127428000000000L, DateTimeKind.Utc);
			}
			if (ticks < 642260484000000000L)
			{
				return new DateTime(642260484000000000L, DateTimeKind.Utc);
			}
			if (ticks < 642441924000000000L)
			{
				return new DateTime(642441924000000000L, DateTimeKind.Utc);
			}
			if (ticks < 642574980000000000L)
			{
				return new DateTime(642574980000000000L, DateTimeKind.Utc);
			}
			if (ticks < 642756420000000000L)
			{
				return new DateTime(642756420000000000L, DateTimeKind.Utc);
			}
			// Any UTC instant at or beyond 642756420000000000 gets the last UTC table value,
			// 642815100000000000, which converts from the threshold seconds 6216822000. The code
			// holds no later boundary.
			return new DateTime(642815100000000000L, DateTimeKind.Utc);
		}

		#region Threshold Information

		/// <summary>
		/// Returns the UTC threshold list and builds it on the first call. The null test outside
		/// the lock skips locking once the list exists. The second test inside the lock stops a
		/// thread that also saw null from building a second list, so each instance builds one list
		/// and returns that same object every time afterwards.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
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
		/// Per-instance lock used only for the UTC list. Because it is private, no outside code can
		/// take it and hold up the build.
		/// </summary>
		private Object _lockUtcObj = new Object();
		/// <summary>
		/// Cached list; null means it has not been built yet. It is written only inside the lock
		/// and read without the lock on the fast path.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
		/// <summary>
		/// Builds the UTC transition table in ascending time order. Each entry pairs a threshold in
		/// seconds with the offset that UtcToLocal uses for the interval ending at that threshold;
		/// seconds s correspond to ticks (s + 58064688000) × 10,000,000. The method is static and
		/// returns a new collection on every call, so caching depends on the getter.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();

			// Initial Threshold Entry
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			// Offsets are in seconds. This 4920 matches the 49200000000 ticks UtcToLocal adds
			// before its first boundary, and 3600 and 7200 match its 36000000000 and 72000000000.
			offsets.Add(new TimeZoneOffset(  4920, "LMT"));
			// Worked conversion: (1356993480 + 58064688000) × 10,000,000 = 594216814800000000,
			// which is the first boundary in UtcToLocal and the first value GetNextDSTChange can
			// return.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1356993480L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// 3165084000 converts to 612297720000000000. One hour applies to the interval from the
			// first boundary up to this one.
			threshold = new TimeZoneThreshold(3165084000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			// 3213651600 converts to 612783396000000000, which ends the first two-hour interval.
			threshold = new TimeZoneThreshold(3213651600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(3226352400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(3242682000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(3258406800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(3274131600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// Two CET entries in a row. The offset is one hour on both sides of 3281986800 (tick
			// value 613466748000000000); UtcToLocal keeps that boundary as a test and
			// GetNextDSTChange leaves it out.
			threshold = new TimeZoneThreshold(3281986800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(3292966800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(3304285200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// Another CET pair: 4478108400 and 4488483600 convert to 625427964000000000 and
			// 625531716000000000. Only the second changes the offset.
			threshold = new TimeZoneThreshold(4478108400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4488483600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			// From 4504208400 onward the entries alternate CEST and CET up to the end of the list,
			// so every later threshold changes the offset.
			threshold = new TimeZoneThreshold(4504208400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4519933200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4536262800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4551987600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4567712400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4583437200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4599162000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4614886800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4630611600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4646336400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4662061200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4677786000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4693510800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4709235600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4725565200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4741290000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4757014800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4772739600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4788464400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4804189200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4819914000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4835638800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4851363600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4867088400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4882813200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4899142800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4917286800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4930592400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4948736400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4962042000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4980186000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4993491600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5012240400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5024941200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5043690000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5056390800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5075139600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5088445200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5106589200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5119894800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5138038800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5151344400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5170093200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5182794000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5201542800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5214243600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5232992400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5245693200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5264442000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5277747600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5295891600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5309197200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5327341200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5340646800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5359395600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5372096400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5390845200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5403546000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5422294800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5435600400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5453744400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5467050000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5485194000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5498499600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5516643600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5529949200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5548698000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5561398800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5580147600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5592848400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5611597200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5624902800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5643046800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5656352400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5674496400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5687802000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5706550800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5719251600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5738000400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5750701200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5769450000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5782755600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5800899600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5814205200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5832349200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5845654800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5863798800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5877104400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5895853200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5908554000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5927302800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5940003600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5958752400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5972058000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5990202000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6003507600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6021651600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6034957200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6053706000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6066406800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6085155600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6097856400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6116605200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6129306000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6148054800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6161360400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6179504400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6192810000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			// 6210954000 converts to 642756420000000000, the last boundary UtcToLocal tests;
			// everything from here on gets one hour.
			threshold = new TimeZoneThreshold(6210954000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// Last entry: 6216822000 converts to 642815100000000000, the final value
			// GetNextDSTChange returns. UtcToLocal already applies one hour before and after it,
			// so the CET label agrees with the converter.
			threshold = new TimeZoneThreshold(6216822000L, offsets);
			list.Add(threshold);

			// ReadOnlyCollection exposes the entries without Add or Remove. No reference to the
			// inner list is kept after this return, so the contents cannot change afterwards.
			return new ReadOnlyCollection<ITimeZoneThreshold>(list);
		}

		/// <summary>
		/// Uses the same double-checked lazy build as the UTC getter, but with its own lock and
		/// field. The two lists are built independently, so neither build waits on the other.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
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
		/// Lock for the local list only, separate from the UTC list's lock.
		/// </summary>
		private Object _lockLocalObj = new Object();
		/// <summary>
		/// Cached local list; null until the first call of the getter.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
		/// <summary>
		/// Builds the local-time transition table. Thresholds are local clock readings in seconds
		/// on the same base as the UTC table; the first, 1356997080, converts to
		/// 594216850800000000, the first test in LocalToUtc. An entry with two offsets marks
		/// readings that occur twice. Readings skipped when the offset rises fall inside the
		/// one-hour entry before the switch.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();

			// Initial Threshold Entry
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  4920, "LMT"));
			// The first local threshold is the first UTC threshold plus 3600 seconds, not plus
			// 4920. The 1320 seconds after it therefore fall in the next entry, which carries one
			// hour, and LocalToUtc matches this.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1356997080L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// A rising switch becomes one local threshold at the UTC threshold plus 7200 seconds:
			// 3165084000 + 7200 = 3165091200. The skipped readings lie before it and so belong to
			// this one-hour entry.
			threshold = new TimeZoneThreshold(3165091200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			// A falling switch becomes two local thresholds. The first is the UTC threshold plus
			// 3600 (3213651600 + 3600 = 3213655200) and ends the span of two-hour readings that
			// occur only once.
			threshold = new TimeZoneThreshold(3213655200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// The second is the UTC threshold plus 7200 (3213658800) and ends the hour of readings
			// that occur twice. The two-hour offset is listed first, and LocalToUtc also subtracts
			// two hours throughout this span; changing either one alone makes the table and the
			// converter disagree.
			threshold = new TimeZoneThreshold(3213658800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(3226359600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(3242685600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(3242689200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(3258414000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(3274135200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(3274138800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// A CET-to-CET boundary gets a single threshold at the UTC value plus 3600: 3281986800
			// + 3600 = 3281990400. No readings are skipped or repeated there.
			threshold = new TimeZoneThreshold(3281990400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// 3292974000 is the rising switch 3292966800 plus 7200, which converts to
			// 613576620000000000, the matching test in LocalToUtc.
			threshold = new TimeZoneThreshold(3292974000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(3304288800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(3304292400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// 4478112000 (4478108400 + 3600) and 4488490800 (4488483600 + 7200) convert to
			// 625428000000000000 and 625531788000000000, the one-hour pair tested in LocalToUtc.
			threshold = new TimeZoneThreshold(4478112000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4488490800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4504212000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4504215600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4519940400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4536266400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4536270000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4551994800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4567716000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4567719600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4583444400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4599165600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4599169200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4614894000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4630615200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4630618800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4646343600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4662064800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4662068400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4677793200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4693514400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4693518000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4709242800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4725568800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4725572400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4741297200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4757018400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4757022000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4772746800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4788468000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4788471600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4804196400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4819917600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4819921200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4835646000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4851367200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4851370800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4867095600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4882816800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4882820400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4899150000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4917290400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4917294000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4930599600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4948740000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4948743600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4962049200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(4980189600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4980193200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(4993498800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5012244000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5012247600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5024948400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5043693600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5043697200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5056398000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5075143200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5075146800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5088452400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5106592800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5106596400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5119902000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5138042400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5138046000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5151351600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5170096800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5170100400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5182801200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5201546400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5201550000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5214250800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5232996000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5232999600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5245700400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5264445600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5264449200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5277754800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5295895200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5295898800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5309204400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5327344800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5327348400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5340654000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5359399200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5359402800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5372103600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5390848800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5390852400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5403553200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5422298400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5422302000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5435607600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5453748000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5453751600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5467057200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5485197600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5485201200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5498506800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5516647200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5516650800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5529956400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5548701600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5548705200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5561406000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5580151200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5580154800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5592855600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5611600800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5611604400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5624910000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5643050400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5643054000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5656359600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5674500000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5674503600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5687809200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5706554400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5706558000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5719258800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5738004000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5738007600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5750708400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5769453600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5769457200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5782762800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5800903200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5800906800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5814212400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5832352800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5832356400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5845662000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5863802400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5863806000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5877111600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5895856800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5895860400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5908561200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5927306400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5927310000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5940010800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5958756000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5958759600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5972065200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(5990205600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(5990209200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6003514800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6021655200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6021658800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6034964400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6053709600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6053713200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6066414000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6085159200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6085162800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6097863600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6116608800L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6116612400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6129313200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6148058400L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6148062000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6161367600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6179508000L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6179511600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			threshold = new TimeZoneThreshold(6192817200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			threshold = new TimeZoneThreshold(6210957600L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  7200, "CEST"));
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// Last two-offset entry: 6210954000 + 7200 = 6210961200, which converts to
			// 642756492000000000, the final bound in LocalToUtc.
			threshold = new TimeZoneThreshold(6210961200L, offsets);
			list.Add(threshold);

			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(  3600, "CET" ));
			// Last local threshold, 6216822000 + 3600. It converts to 642815136000000000, above
			// every bound LocalToUtc tests.
			threshold = new TimeZoneThreshold(6216825600L, offsets);
			list.Add(threshold);

			// Returned read-only, like the UTC list; no reference to the inner list remains here.
			return new ReadOnlyCollection<ITimeZoneThreshold>(list);
		}

		/// <summary>
		/// Exposes a TimeZoneThresholdInfo built from this provider on first access and reused on
		/// every later access of the same instance. A third lock, separate from those of the two
		/// list getters, guards it.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				// The fast path reads the field without locking once the object exists.
				if (_infoObj == null)
				{
					lock (_lockInfoObj)
					{
						// The repeated test inside the lock stops a second thread that also saw
						// null from creating a second info object.
						if (_infoObj == null)
						{
							// The constructor receives this instance itself rather than either
							// threshold list.
							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}
				return _infoObj;
			}
		}
		/// <summary>
		/// Lock used only while the info object is created.
		/// </summary>
		private Object _lockInfoObj = new Object();
		/// <summary>
		/// Cached info object; null until the first access.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj = null;
		#endregion
	}
}
