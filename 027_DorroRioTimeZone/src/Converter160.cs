/*
 * Converts between UTC and local wall-clock time for one fixed time zone using hard-coded DateTime
 * tick bounds, and exposes the same history as two lazily built lists of thresholds. UtcToLocal
 * and LocalToUtc each walk a two-level if/else tree of ascending tick bounds and add or subtract
 * the fixed tick offset of the range the input falls in. GetNextDSTChange walks the UTC bounds and
 * returns the first one strictly above its input. The threshold lists hold one offset per entry in
 * the UTC list, and one or two per entry in the local list where a local reading occurs twice.
 * Each list and the info object are built once per instance under their own lock and then returned
 * from a cached field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// Both interfaces are implemented explicitly, so the conversion and threshold members can only
	/// be called through an ITimeConverter or ITimeZoneThresholdInfoProvider reference. The only
	/// state is the three cached fields and their lock objects. The tick bounds in the conversion
	/// methods and the values in the threshold tables describe the same sequence of changes: a
	/// table value equals its tick bound divided by 10^7 minus 58064688000. For example,
	/// 606944382000000000 / 10^7 − 58064688000 = 2629750200, the MMT entry. Editing one side
	/// without the other makes the two disagree.
	/// </summary>
	internal sealed class Converter160 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		#region Public Properties

		/// <summary>
		/// Both identifiers are constant strings declared as public members of the class, so they
		/// can be read without going through either interface.
		/// </summary>
		public string TimeZoneId { get { return "160"; } }
		public string TimeZoneName { get { return "Europe/Minsk"; } }

		#endregion

		#region ITimeConverter Methods

		#region UtcToLocal

		/// <summary>
		/// Finds the range the input's ticks fall in and adds that range's offset. Every test is a
		/// strict less-than, so each bound is the first tick of the following range. The result is
		/// built from raw ticks with DateTimeKind.Unspecified, which GetNextDSTChange treats as
		/// local if the value is passed back to it.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			// Only Ticks is read. The input's Kind plays no part, so a value that is already local
			// is shifted again.
			long ticks = utc.Ticks;
			// The outer tests pick a group of about ten bounds and the inner tests pick the range,
			// so no input needs more than sixteen comparisons. Each outer bound is also the upper
			// end of its group's final else, so moving a bound means editing both levels.
			if (ticks < 624905172000000000)
			{
				if (ticks < 592954493840000000)
				{
					// This earliest range is open-ended below. 66160000000 ticks is 6616 s, the
					// amount the LMT entry carries in the threshold tables. For example, ticks
					// 500000000000000000 return 500000066160000000.
					return new DateTime(ticks + 66160000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 606944382000000000)
				{
					// 6600 s, the MMT amount. Stepping down 16 s from the previous range means
					// local readings repeat for 16 s after the bound 592954493840000000.
					return new DateTime(ticks + 66000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 608880600000000000)
				{
					// 7200 s, the EET-2 amount in the tables. The step up from 6600 s means 600 s
					// of local readings are skipped at 606944382000000000.
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 612358164000000000)
				{
					// 10800 s, the MSK-3 amount. It holds until 612358164000000000, after which
					// the ranges alternate with 7200 s and 3600 s as the CEST and CET entries do.
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 612783396000000000)
				{
					// The offset drops from 10800 s to 7200 s at 612358164000000000, so the local
					// hour just before the change occurs again just after it. LocalToUtc decides
					// which instant such a reading maps to.
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 612910404000000000)
				{
					// 3600 s, the CET amount. This range and the next two alternate between 3600 s
					// and 7200 s.
					return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 613073700000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 613230948000000000)
				{
					return new DateTime(ticks + 36000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 613309464000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else
				{
					// Back to 10800 s. This range covers the long stretch up to the group's outer
					// bound 624905172000000000.
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
			}
			else if (ticks < 626481180000000000)
			{
				// This group alternates between 14400 s (MSD-4 in the tables) and 10800 s. Each
				// upward bound skips an hour of local readings and each downward one repeats an
				// hour.
				if (ticks < 625063248000000000)
				{
					// Example: ticks 625000000000000000 pass the outer test at 626481180000000000
					// and the first inner test, so the result is 625000144000000000.
					return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 625220532000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 625378608000000000)
				{
					return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 625535892000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 625693968000000000)
				{
					return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 625852116000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 626009436000000000)
				{
					return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 626166684000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 626323932000000000)
				{
					return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
				}
				else
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
			}
			else if (ticks < 628216992000000000)
			{
				if (ticks < 626638428000000000)
				{
					return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 626795676000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 626952924000000000)
				{
					return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 627110172000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 627267420000000000)
				{
					return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 627424668000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 627581916000000000)
				{
					// This is the last 14400 s range. From 627581916000000000 the offset stays at
					// 10800 s through the next two ranges, until 628216992000000000.
					return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 627667380000000000)
				{
					// This range and the else below both add 108000000000, so crossing
					// 627667380000000000 leaves the result unchanged. The bound matches table
					// value 4702050000, where one MSK-3 entry follows another, and
					// GetNextDSTChange never returns it.
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
			}
			else if (ticks < 629819712000000000)
			{
				// Past 628216992000000000 the offset drops from 10800 s to 7200 s. This group and
				// the next three alternate between 7200 s and 10800 s, the EET-2 and EEST-3
				// amounts in the tables.
				if (ticks < 628374168000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 628531416000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 628688736000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 628845984000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 629003232000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 629160480000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 629317728000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 629474976000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 629638272000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
			}
			else if (ticks < 631398240000000000)
			{
				// The same 7200/10800 alternation continues. The bounds are not evenly spaced, so
				// each one has to be listed individually.
				if (ticks < 629952768000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 630134208000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 630267264000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 630448704000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 630581760000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 630769248000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 630896256000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 631083744000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 631210752000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
			}
			else if (ticks < 632976768000000000)
			{
				// Example: ticks 631500000000000000 fall below 632976768000000000 and below
				// 631531296000000000, so 72000000000 is added, giving 631500072000000000.
				if (ticks < 631531296000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 631712736000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 631845792000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 632027232000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 632160288000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 632347776000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 632474784000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 632662272000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 632789280000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
			}
			else if (ticks < 635498712000000000)
			{
				// This is the last alternating group. Its final else covers 634367808000000000 up
				// to the outer bound 635498712000000000 and adds 10800 s.
				if (ticks < 633103776000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 633291264000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 633424320000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 633605760000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 633738816000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 633920256000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 634053312000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 634240800000000000)
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
				else if (ticks < 634367808000000000)
				{
					return new DateTime(ticks + 72000000000, DateTimeKind.Unspecified);
				}
				else
				{
					return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
				}
			}
			else
			{
				// Every tick from 635498712000000000 up adds 10800 s. That outer bound separates
				// two ranges with the same offset, matching the FET-3 and MSK-3 entries of the
				// tables, both 10800 s.
				return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
			}
		}

		#endregion

		#region LocalToUtc

		/// <summary>
		/// Inverse of UtcToLocal. The bounds here are local readings, each one a UTC bound shifted
		/// by an offset, and the matching range's offset is subtracted. Where the offset rises at a
		/// UTC bound T, readings from T+old to T+new never occur; they fall in the range below
		/// T+new and subtract the old offset. Where the offset falls, readings from T+new to T+old
		/// occur twice. An extra bound at T+new starts a range that still subtracts the old offset,
		/// so the earlier of the two instants is returned.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			// Kind is ignored here too, and every branch builds its result as DateTimeKind.Utc.
			long ticks = local.Ticks;
			// The outer bounds are local readings and do not line up with UtcToLocal's outer
			// bounds, because each local bound is a UTC bound plus an offset that differs from
			// range to range.
			if (ticks < 613073772000000000)
			{
				if (ticks < 592954559840000000)
				{
					// Below the first local bound the LMT amount is subtracted. Math.Max keeps the
					// tick count from going negative, because DateTime's constructor rejects
					// negative ticks. As a result, readings under 66160000000 ticks all map to
					// tick 0, DateTime.MinValue.
					return new DateTime(Math.Max(ticks - 66160000000, 0L), DateTimeKind.Utc);
				}
				else if (ticks < 606944454000000000)
				{
					// 592954559840000000 is the UTC bound 592954493840000000 plus 6600 s. The 16 s
					// of readings from here up to bound plus 6616 s, which LMT also produced, are
					// therefore read as MMT. For example, 592954559900000000 − 66000000000 =
					// 592954493900000000, which is just after the bound, not before it.
					return new DateTime(ticks - 66000000000, DateTimeKind.Utc);
				}
				else if (ticks < 608880708000000000)
				{
					// 608880708000000000 is UTC 608880600000000000 plus the new 10800 s. Readings
					// in the skipped hour, from bound plus 7200 s up to here, still subtract 7200
					// s. For example, 608880690000000000 gives 608880618000000000, which is
					// 18000000000 ticks past the change.
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 612358236000000000)
				{
					// This range ends at UTC 612358164000000000 plus the new 7200 s. Readings from
					// there up to bound plus 10800 s occur twice.
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 612358272000000000)
				{
					// This is the repeated hour, and it subtracts 10800 s like the range before
					// it. For example, 612358250000000000 gives 612358142000000000, before the
					// change, rather than 612358178000000000 after it. The 7200 s range starts at
					// 612358272000000000.
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 612783432000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 612783468000000000)
				{
					// Same arrangement for the drop from 7200 s to 3600 s at UTC
					// 612783396000000000. Readings from 612783432000000000 to 612783468000000000
					// are the repeated hour and are still read with 7200 s.
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 612910476000000000)
				{
					// 612910476000000000 is UTC 612910404000000000 plus the new 7200 s. The
					// skipped readings below it stay on 3600 s, and the else subtracts 7200 s.
					return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 625694076000000000)
			{
				// This group covers the 10800/14400 alternation. Each pair of adjacent bounds
				// 36000000000 ticks apart with the same subtraction marks a repeated hour, for
				// example 625063356000000000 and 625063392000000000 around UTC 625063248000000000.
				if (ticks < 613231020000000000)
				{
					return new DateTime(ticks - 36000000000, DateTimeKind.Utc);
				}
				else if (ticks < 613309572000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 624905316000000000)
				{
					// This range covers the long 10800 s stretch up to UTC 624905172000000000 plus
					// 14400 s. The readings from bound plus 10800 s up to there are the skipped
					// hour, and they subtract 10800 s.
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625063356000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625063392000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625220676000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625378716000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625378752000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625536036000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else
				{
					// Runs from UTC 625535892000000000 plus 14400 s to this group's outer bound.
					// That outer bound, 625694076000000000, is UTC 625693968000000000 plus 10800
					// s, so the first half of the next repeated hour is not here.
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 626638572000000000)
			{
				if (ticks < 625694112000000000)
				{
					// Second part of the repeated hour around UTC 625693968000000000. This part is
					// split from the rest by the outer bound, and it still subtracts 14400 s, so
					// both parts map to the earlier instant.
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625852260000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626009544000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626009580000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626166828000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626324040000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626324076000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626481324000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else
				{
					// This else runs up to UTC 626638428000000000 plus 14400 s. The repeated hour
					// of that drop, from bound plus 10800 s up to here, is therefore handled by
					// this range and needs no bound of its own.
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 627667488000000000)
			{
				if (ticks < 626795820000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626953032000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626953068000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 627110316000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 627267528000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 627267564000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 627424812000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 627582024000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else if (ticks < 627582060000000000)
				{
					return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
				}
				else
				{
					// From UTC 627581916000000000 plus 14400 s, 10800 s applies until the outer
					// bound 627667488000000000. That outer bound is UTC 627667380000000000 plus
					// 10800 s, a same-offset bound that changes nothing in the result.
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 629003340000000000)
			{
				// 628059816000000000 is 628059708000000000 plus 10800 s, a bound UtcToLocal never
				// tests. Both sides subtract 10800 s, so it has no effect on the result.
				if (ticks < 628059816000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628217064000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628217100000000000)
				{
					// 628217064000000000 to 628217100000000000 is the repeated hour of the drop to
					// 7200 s at UTC 628216992000000000. It is read with 10800 s, giving the
					// earlier instant.
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628374276000000000)
				{
					// This 7200 s range ends at 628374276000000000, UTC 628374168000000000 plus
					// 10800 s. The skipped readings of that upward step fall into it.
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628531488000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628531524000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628688844000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628846056000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628846092000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else
				{
					// This else starts at the outer bound 629003340000000000, UTC
					// 629003232000000000 plus 10800 s. The skipped hour before it belongs to the
					// preceding 7200 s range, handled in the group above.
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 630134280000000000)
			{
				// The same EET-2/EEST-3 alternation continues. Pairs such as 629160552000000000
				// and 629160588000000000 bound the repeated hour after UTC 629160480000000000, and
				// that hour is read with 10800 s.
				if (ticks < 629160552000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629160588000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629317836000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629475048000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629475084000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629638380000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629819784000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629819820000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629952876000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 631083852000000000)
			{
				if (ticks < 630134316000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630267372000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630448776000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630448812000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630581868000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630769320000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630769356000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630896364000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 632160396000000000)
			{
				// Example: local 631300000000000000 passes the outer test at 632160396000000000,
				// fails the test at 631210860000000000 and passes the one at 631398312000000000.
				// It gives 631299892000000000, which UtcToLocal maps back to the same reading.
				if (ticks < 631210860000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 631398312000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 631398348000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 631531404000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 631712808000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 631712844000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 631845900000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632027304000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632027340000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 633291336000000000)
			{
				// This group opens with the second half of the repeated hour around UTC
				// 632347776000000000. Its first half ends the previous group at the outer bound
				// 632347848000000000.
				if (ticks < 632347848000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632347884000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632474892000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632662344000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632662380000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632789388000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632976840000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632976876000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 633103884000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 634240908000000000)
			{
				if (ticks < 633291372000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 633424428000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 633605832000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 633605868000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 633738924000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else if (ticks < 633920328000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 633920364000000000)
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
				else if (ticks < 634053420000000000)
				{
					return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 634367916000000000)
			{
				// Readings below 634367916000000000, UTC 634367808000000000 plus 10800 s, subtract
				// 7200 s. This includes the skipped hour after the bound.
				return new DateTime(ticks - 72000000000, DateTimeKind.Utc);
			}
			else
			{
				// From 634367916000000000 up the offset is 10800 s with no further bound, matching
				// UtcToLocal's last two ranges.
				return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
			}
		}

		#endregion

		#region GetNextDSTChange

		/// <summary>
		/// Returns the first UTC bound strictly greater than the input, as a Utc-kind value, so an
		/// input exactly on a bound gets the following one. The bounds are UtcToLocal's, except the
		/// two whose sides add the same offset (627667380000000000 and 635498712000000000), with a
		/// fixed final value added.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Any input whose Kind is not Utc, including Unspecified, is treated as local and
			// converted first. For example, local 608880650000000000 becomes 608880578000000000,
			// and the answer is 608880600000000000.
			if (current.Kind != DateTimeKind.Utc)
			{
				current = ((ITimeConverter)this).LocalToUtc(current);
			}

			long ticks = current.Ticks;

			// The outer bounds follow UtcToLocal's for the first two groups and then differ. The
			// last seven bounds are tested one by one at the top level.
			if (ticks < 624905172000000000)
			{
				if (ticks < 592954493840000000)
				{
					// Any input below the first bound, DateTime.MinValue included, gets
					// 592954493840000000.
					return new DateTime(592954493840000000, DateTimeKind.Utc);
				}
				else if (ticks < 606944382000000000)
				{
					return new DateTime(606944382000000000, DateTimeKind.Utc);
				}
				else if (ticks < 608880600000000000)
				{
					return new DateTime(608880600000000000, DateTimeKind.Utc);
				}
				else if (ticks < 612358164000000000)
				{
					return new DateTime(612358164000000000, DateTimeKind.Utc);
				}
				else if (ticks < 612783396000000000)
				{
					return new DateTime(612783396000000000, DateTimeKind.Utc);
				}
				else if (ticks < 612910404000000000)
				{
					return new DateTime(612910404000000000, DateTimeKind.Utc);
				}
				else if (ticks < 613073700000000000)
				{
					return new DateTime(613073700000000000, DateTimeKind.Utc);
				}
				else if (ticks < 613230948000000000)
				{
					return new DateTime(613230948000000000, DateTimeKind.Utc);
				}
				else if (ticks < 613309464000000000)
				{
					return new DateTime(613309464000000000, DateTimeKind.Utc);
				}
				else
				{
					// UtcToLocal has no change between 613309464000000000 and 624905172000000000,
					// so the whole stretch returns the latter.
					return new DateTime(624905172000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 626481180000000000)
			{
				if (ticks < 625063248000000000)
				{
					return new DateTime(625063248000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625220532000000000)
				{
					return new DateTime(625220532000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625378608000000000)
				{
					return new DateTime(625378608000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625535892000000000)
				{
					return new DateTime(625535892000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625693968000000000)
				{
					return new DateTime(625693968000000000, DateTimeKind.Utc);
				}
				else if (ticks < 625852116000000000)
				{
					return new DateTime(625852116000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626009436000000000)
				{
					return new DateTime(626009436000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626166684000000000)
				{
					return new DateTime(626166684000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626323932000000000)
				{
					return new DateTime(626323932000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(626481180000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 628531416000000000)
			{
				if (ticks < 626638428000000000)
				{
					return new DateTime(626638428000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626795676000000000)
				{
					return new DateTime(626795676000000000, DateTimeKind.Utc);
				}
				else if (ticks < 626952924000000000)
				{
					return new DateTime(626952924000000000, DateTimeKind.Utc);
				}
				else if (ticks < 627110172000000000)
				{
					return new DateTime(627110172000000000, DateTimeKind.Utc);
				}
				else if (ticks < 627267420000000000)
				{
					return new DateTime(627267420000000000, DateTimeKind.Utc);
				}
				else if (ticks < 627424668000000000)
				{
					return new DateTime(627424668000000000, DateTimeKind.Utc);
				}
				else if (ticks < 627581916000000000)
				{
					return new DateTime(627581916000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628216992000000000)
				{
					// 627667380000000000 is skipped here. Inputs from 627581916000000000 up return
					// 628216992000000000, because the offset is 10800 s on both sides of the
					// skipped bound.
					return new DateTime(628216992000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628374168000000000)
				{
					return new DateTime(628374168000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(628531416000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 630134208000000000)
			{
				if (ticks < 628688736000000000)
				{
					return new DateTime(628688736000000000, DateTimeKind.Utc);
				}
				else if (ticks < 628845984000000000)
				{
					return new DateTime(628845984000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629003232000000000)
				{
					return new DateTime(629003232000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629160480000000000)
				{
					return new DateTime(629160480000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629317728000000000)
				{
					return new DateTime(629317728000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629474976000000000)
				{
					return new DateTime(629474976000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629638272000000000)
				{
					return new DateTime(629638272000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629819712000000000)
				{
					return new DateTime(629819712000000000, DateTimeKind.Utc);
				}
				else if (ticks < 629952768000000000)
				{
					return new DateTime(629952768000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(630134208000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 631712736000000000)
			{
				if (ticks < 630267264000000000)
				{
					return new DateTime(630267264000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630448704000000000)
				{
					return new DateTime(630448704000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630581760000000000)
				{
					return new DateTime(630581760000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630769248000000000)
				{
					return new DateTime(630769248000000000, DateTimeKind.Utc);
				}
				else if (ticks < 630896256000000000)
				{
					return new DateTime(630896256000000000, DateTimeKind.Utc);
				}
				else if (ticks < 631083744000000000)
				{
					return new DateTime(631083744000000000, DateTimeKind.Utc);
				}
				else if (ticks < 631210752000000000)
				{
					return new DateTime(631210752000000000, DateTimeKind.Utc);
				}
				else if (ticks < 631398240000000000)
				{
					return new DateTime(631398240000000000, DateTimeKind.Utc);
				}
				else if (ticks < 631531296000000000)
				{
					return new DateTime(631531296000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(631712736000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 633291264000000000)
			{
				if (ticks < 631845792000000000)
				{
					return new DateTime(631845792000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632027232000000000)
				{
					return new DateTime(632027232000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632160288000000000)
				{
					return new DateTime(632160288000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632347776000000000)
				{
					return new DateTime(632347776000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632474784000000000)
				{
					return new DateTime(632474784000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632662272000000000)
				{
					return new DateTime(632662272000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632789280000000000)
				{
					return new DateTime(632789280000000000, DateTimeKind.Utc);
				}
				else if (ticks < 632976768000000000)
				{
					return new DateTime(632976768000000000, DateTimeKind.Utc);
				}
				else if (ticks < 633103776000000000)
				{
					return new DateTime(633103776000000000, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(633291264000000000, DateTimeKind.Utc);
				}
			}
			else if (ticks < 633424320000000000)
			{
				// Example: UTC 633300000000000000 fails every earlier test and returns
				// 633424320000000000.
				return new DateTime(633424320000000000, DateTimeKind.Utc);
			}
			else if (ticks < 633605760000000000)
			{
				return new DateTime(633605760000000000, DateTimeKind.Utc);
			}
			else if (ticks < 633738816000000000)
			{
				return new DateTime(633738816000000000, DateTimeKind.Utc);
			}
			else if (ticks < 633920256000000000)
			{
				return new DateTime(633920256000000000, DateTimeKind.Utc);
			}
			else if (ticks < 634053312000000000)
			{
				return new DateTime(634053312000000000, DateTimeKind.Utc);
			}
			else if (ticks < 634240800000000000)
			{
				return new DateTime(634240800000000000, DateTimeKind.Utc);
			}
			else if (ticks < 634367808000000000)
			{
				return new DateTime(634367808000000000, DateTimeKind.Utc);
			}
			else
			{
				// Past the last bound UtcToLocal tests, the fixed value 642815028000000000 is
				// returned. It matches the final UTC table entry, 6216814800, under the class-wide
				// relation, while UtcToLocal adds 10800 s on both sides of it. Inputs at or past
				// it get this same value, which is then not later than the input.
				return new DateTime(642815028000000000, DateTimeKind.Utc);
			}
		}

		#endregion

		#endregion

		#region ITimeZoneThresholdInfoProvider Methods

		#region GetUtcThresholds

		/// <summary>
		/// Cached UTC threshold list. It is null until the first GetUtcThresholds call and is
		/// assigned only once after that.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		/// <summary>
		/// Guards only the build of _utcThresholds. The other caches have their own lock objects,
		/// so building one never waits on another.
		/// </summary>
		private readonly object _lockUtcObj = new object();

		/// <summary>
		/// Double-checked build. The unlocked null test lets later calls skip the lock. The second
		/// test inside the lock stops a thread that passed the first test during another thread's
		/// build from building a second list. Once built, every caller on this instance gets the
		/// same list object.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			if (_utcThresholds == null)
			{
				lock (_lockUtcObj)
				{
					if (_utcThresholds == null)
					{
						// InitializeUtcThresholds is static and touches no instance state, so this
						// assignment is the only write.
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}

			// Callers share the cached ReadOnlyCollection; its Add and Remove throw
			// NotSupportedException if reached through IList.
			return _utcThresholds;
		}

		/// <summary>
		/// Builds the UTC table in ascending order. Each entry's offset applies up to the entry's
		/// value, and the next entry's offset applies from there. The method is static and rebuilds
		/// from scratch on each call, so each Converter160 instance caches its own copy.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
			// A fresh list is created for every entry, so no two thresholds are handed the same
			// list object.
			List<ITimeZoneOffset> currentGMTOffsets = new List<ITimeZoneOffset>();
			// 6616 is the LMT amount in seconds: UtcToLocal adds 66160000000 ticks, that is 6616 ×
			// 10^7, below its first bound.
			currentGMTOffsets.Add(new TimeZoneOffset(6616, "LMT"));
			// This value corresponds to UtcToLocal's first bound: 592954493840000000 / 10^7 −
			// 58064688000 = 1230761384.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1230761384, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(6600, "MMT"));
			threshold = new TimeZoneThreshold(2629750200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(2823372000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(3171128400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3213651600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3226352400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3242682000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3258406800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3266258400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// MSK-3 (10800) and MSD-4 (14400) alternate from here, matching UtcToLocal's second
			// and third groups. This entry matches the bound 624905172000000000.
			threshold = new TimeZoneThreshold(4425829200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4441636800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4457365200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4473172800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4488901200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4504708800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4520523600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4536255600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4551980400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4567705200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4583430000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4599154800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4614879600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4630604400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4646329200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4662054000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4677778800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4693503600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// This entry and the next both carry MSK-3 after an MSK-3 entry, so 10800 s holds
			// across both values. 4702050000 matches UtcToLocal's 627667380000000000. 4741282800
			// matches 628059708000000000, which only LocalToUtc tests, shifted to
			// 628059816000000000.
			threshold = new TimeZoneThreshold(4702050000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4741282800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			// EEST-3 keeps 10800 s up to 4757011200, UtcToLocal's 628216992000000000. From there,
			// EET-2 (7200) and EEST-3 (10800) alternate.
			threshold = new TimeZoneThreshold(4757011200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4772728800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4788453600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4804185600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4819910400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4835635200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4851360000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4867084800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4882809600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4899139200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4917283200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4930588800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4948732800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4962038400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4980182400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4993488000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5012236800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5024937600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5043686400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5056387200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5075136000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5088441600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5106585600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5119891200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5138035200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5151340800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5170089600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5182790400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5201539200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5214240000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5232988800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5245689600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5264438400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5277744000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5295888000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5309193600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5327337600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5340643200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5359392000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5372092800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "FET-3"));
			// FET-3 at 10800 s follows the last EET-2 entry. Its value, 5485183200, matches
			// UtcToLocal's outer bound 635498712000000000, where both sides add 10800 s.
			threshold = new TimeZoneThreshold(5485183200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// This last entry, MSK-3 up to 6216814800, matches the value GetNextDSTChange returns
			// past its last bound.
			threshold = new TimeZoneThreshold(6216814800, currentGMTOffsets);
			list.Add(threshold);

			// The backing List never leaves this method, so the ReadOnlyCollection wrapper is the
			// only way to reach it.
			return new ReadOnlyCollection<ITimeZoneThreshold>(list);
		}

		#endregion

		#region GetLocalThresholds

		/// <summary>
		/// Cached local threshold list, with the same lifecycle as _utcThresholds.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		private readonly object _lockLocalObj = new object();

		/// <summary>
		/// Same double-checked lazy build as GetUtcThresholds, under _lockLocalObj.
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
		/// Local counterpart of the UTC table. Each value is the matching UTC value plus the offset
		/// in force just after that change; for example, 2629757400 = 2629750200 + 7200. Where the
		/// offset drops by 3600 s, an extra entry holding both offsets, older first, covers the
		/// local hour that occurs twice. This list therefore has more entries than the UTC one.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			List<ITimeZoneThreshold> list = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(6616, "LMT"));
			// 1230767984 = 1230761384 + 6600, the MMT offset. The 16 s LMT-to-MMT drop gets no
			// two-offset entry, unlike the hour-long drops below.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1230767984, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(6600, "MMT"));
			threshold = new TimeZoneThreshold(2629757400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(2823382800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(3171135600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "CEST"));
			// 3171135600 is UTC 3171128400 plus 7200 s (CEST, after the change), where local
			// readings begin to repeat. This entry runs to UTC plus 10800 s and lists MSK-3 then
			// CEST, because readings in that hour belong to either offset.
			threshold = new TimeZoneThreshold(3171139200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3213655200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "CEST"));
			currentGMTOffsets.Add(new TimeZoneOffset(3600, "CET"));
			// Same pattern for the CEST-to-CET drop: the 3600 s from 3213655200 to 3213658800 are
			// readings either offset can produce.
			threshold = new TimeZoneThreshold(3213658800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3226359600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "CEST"));
			threshold = new TimeZoneThreshold(3242685600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "CEST"));
			currentGMTOffsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3242689200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(3600, "CET"));
			threshold = new TimeZoneThreshold(3258414000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "CEST"));
			// Upward steps such as CEST to MSK-3 get a single entry. The skipped local hour falls
			// inside this CEST entry's range, which ends at UTC 3266258400 plus 10800 s.
			threshold = new TimeZoneThreshold(3266269200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4425843600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4441647600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// Every MSD-4-to-MSK-3 drop gets a pair like this, MSD-4 listed first, spanning 3600 s
			// after the single MSD-4 entry.
			threshold = new TimeZoneThreshold(4441651200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4457379600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4473183600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4473187200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4488915600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4504719600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4504723200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4520538000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4536266400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4536270000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4551994800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4567716000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4567719600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4583444400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4599165600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4599169200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4614894000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4630615200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4630618800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4646343600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4662064800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4662068400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4677793200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			threshold = new TimeZoneThreshold(4693514400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(14400, "MSD-4"));
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4693518000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			// Both MSK-3 entries are the same-offset bounds that LocalToUtc tests at
			// 627667488000000000 and 628059816000000000.
			threshold = new TimeZoneThreshold(4702060800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(4741293600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4757018400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			// From here each EEST-3-to-EET-2 drop gets a pair in the same way, EEST-3 first, up to
			// the last EET-2 entry.
			threshold = new TimeZoneThreshold(4757022000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4772739600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4788460800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4788464400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4804196400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4819917600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4819921200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4835646000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4851367200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4851370800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4867095600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4882816800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4882820400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4899150000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4917290400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4917294000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4930599600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4948740000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4948743600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4962049200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(4980189600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4980193200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(4993498800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5012244000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5012247600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5024948400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5043693600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5043697200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5056398000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5075143200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5075146800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5088452400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5106592800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5106596400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5119902000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5138042400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5138046000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5151351600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5170096800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5170100400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5182801200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5201546400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5201550000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5214250800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5232996000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5232999600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5245700400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5264445600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5264449200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5277754800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5295895200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5295898800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5309204400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5327344800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5327348400, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5340654000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			threshold = new TimeZoneThreshold(5359399200, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "EEST-3"));
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5359402800, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(7200, "EET-2"));
			threshold = new TimeZoneThreshold(5372103600, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "FET-3"));
			// FET-3 follows an upward step and the final MSK-3 follows an equal one, so neither
			// needs a two-offset entry.
			threshold = new TimeZoneThreshold(5485194000, currentGMTOffsets);
			list.Add(threshold);
			currentGMTOffsets = new List<ITimeZoneOffset>();
			currentGMTOffsets.Add(new TimeZoneOffset(10800, "MSK-3"));
			threshold = new TimeZoneThreshold(6216825600, currentGMTOffsets);
			list.Add(threshold);

			// Like the UTC table, the list is exposed only through this read-only wrapper.
			return new ReadOnlyCollection<ITimeZoneThreshold>(list);
		}

		#endregion

		#region ThresholdInfo

		/// <summary>
		/// Cached info object. It is created on the first read of ThresholdInfo and kept for the
		/// instance's lifetime.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj;
		private readonly object _lockInfoObj = new object();

		/// <summary>
		/// Same double-checked pattern as the threshold lists, under _lockInfoObj. Every read after
		/// the first returns the same TimeZoneThresholdInfo instance.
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
							// The new info object is given this converter as its only constructor
							// argument.
							_infoObj = new TimeZoneThresholdInfo(this);
						}
					}
				}
				return _infoObj;
			}
		}

		#endregion

		#endregion
	}
}
