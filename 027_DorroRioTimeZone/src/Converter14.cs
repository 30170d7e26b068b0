/*
 * Converts a UTC instant to Europe/Amsterdam wall-clock time. It compares the raw tick count
 * against a hard-coded, ascending list of change instants and adds the fixed offset in force for
 * the interval that holds it. The comparisons form a two-level search: a first split at
 * 629952804000000000 divides the range, then a chain of outer bounds picks a block of up to ten
 * inner bounds, which are scanned in order until one exceeds the input. Every branch returns at
 * once and reads no field, so the conversion keeps no state and needs no call order. The offsets
 * used are 1,172 s, 4,772 s, 1,200 s, 4,800 s, 3,600 s and 7,200 s, all positive.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
	/*
	  Converter for Europe/Amsterdam
	*/

	internal sealed partial class Converter14 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		TimeZoneThresholdInfo _infoObj;

		public string TimeZoneId => "14";
		public string TimeZoneName => "Europe/Amsterdam";

		/// <summary>
		/// This is an explicit interface member, so callers reach it only through an ITimeConverter
		/// reference, not through a Converter14 variable. The input's Kind is never checked. Only
		/// Ticks is read, so a Local or Unspecified value is treated as if it were UTC.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
			// All arithmetic works on raw 100 ns ticks: one second is 10,000,000 ticks and one
			// hour is 36,000,000,000. Results carry DateTimeKind.Unspecified, so a later
			// ToUniversalTime or ToLocalTime call treats them as machine-local time, not as
			// Amsterdam time.
			long ticks = utc.Ticks;
			// This first split sends earlier instants into the nested blocks below and later ones
			// to the flat chain of blocks after this branch. Only these less-than tests order the
			// intervals. Each bound must therefore stay larger than every bound tested before it
			// on the same path, or later intervals become unreachable.
			if (ticks < 629952804000000000)
			{
				// Every test is "ticks < bound", so an instant exactly at a change point already gets
				// the new offset. The change takes effect at the bound, not one tick after it.
				if (ticks < 605658876280000000)
				{
					// The oldest block is scanned one bound at a time, and the first bound that
					// exceeds ticks decides the offset. No lower bound is checked, so anything
					// before 604314420280000000, down to DateTime.MinValue, gets the 1,172 s
					// offset.
					if (ticks < 604314420280000000)
					{
						// 11,720,000,000 ticks is 1,172 s, that is 19 min 32 s. The bounds in this
						// stretch end in 28 s, so the offset lands them on whole hours:
						// 604314420280000000 + 11720000000 = 604314432000000000, which is exactly
						// 16,786,512 hours of ticks.
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					// This returns the same 1,172 s as the branch above, so an input on either
					// side of 604314420280000000 gets the same result. Only the following bound
					// changes the offset.
					if (ticks < 604418964280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 604551120280000000)
					{
						// 47,720,000,000 ticks is 4,772 s, exactly one hour more than 1,172 s. The
						// blocks in this stretch alternate between the two, so each pair of bounds
						// opens and closes a period that runs one hour later.
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 604721436280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 604854492280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 605023836280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 605181084280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 605344380280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 605495580280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					// This is reached when ticks lies between the block's last inner bound
					// 605495580280000000 and its outer bound 605658876280000000. That is why each
					// block's closing return carries the offset that follows its last inner bound.
					return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
				}
				// This block is reached only when ticks is at least 605658876280000000, so its
				// first test covers the interval that starts at the previous block's outer bound.
				// Each outer bound thus also acts as an ordinary change point.
				if (ticks < 607289244280000000)
				{
					if (ticks < 605810076280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 605973372280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 606124572280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 606280956280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 606450300280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 606654204280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 606764796280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 606915996280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 607079292280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
				}
				// This block and the next keep the same alternation between 1,172 s and 4,772 s,
				// with every bound again ending in 28 s.
				if (ticks < 608848764280000000)
				{
					if (ticks < 607393788280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 607586460280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 607708284280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 607901820280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 608022780280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 608218044280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 608343324280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 608533404280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 608657820280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 610426428280000000)
				{
					if (ticks < 608972316280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 609164124280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 609286812280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 609486396280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 609601308280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 609795708280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 609921852280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 610111068280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 610236348280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
				}
				// This block mixes two patterns. Its first five inner bounds end in 28 s and use
				// 1,172 s or 4,772 s. The rest, including its own outer bound 611814876000000000,
				// are whole-second bounds with 1,200 s or 4,800 s.
				if (ticks < 611814876000000000)
				{
					if (ticks < 610550844280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 610742652280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 610865340280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 611064060280000000)
					{
						return new DateTime(ticks + 11720000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 611098512280000000)
					{
						return new DateTime(ticks + 47720000000L, DateTimeKind.Unspecified);
					}
					// From 611098512280000000 the offset steps from 4,772 s to 48,000,000,000
					// ticks, which is 4,800 s or 1 h 20 min, a change of 28 s. The bounds after it
					// no longer end in 28 s.
					if (ticks < 611179836000000000)
					{
						return new DateTime(ticks + 48000000000L, DateTimeKind.Unspecified);
					}
					// 12,000,000,000 ticks is 1,200 s, or 20 min. Until 612005748000000000 the
					// offsets alternate between 20 min and 1 h 20 min.
					if (ticks < 611373372000000000)
					{
						return new DateTime(ticks + 12000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 611494332000000000)
					{
						return new DateTime(ticks + 48000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 611688732000000000)
					{
						return new DateTime(ticks + 12000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks + 48000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 623644740000000000)
				{
					// Only this first inner bound keeps the 20 min offset. After
					// 612005748000000000 the offsets switch to the 2 h and 1 h pair.
					if (ticks < 612005748000000000)
					{
						return new DateTime(ticks + 12000000000L, DateTimeKind.Unspecified);
					}
					// 72,000,000,000 ticks is 2 h and 36,000,000,000 ticks is 1 h. These two
					// values are the only offsets returned from here to the end of the method.
					if (ticks < 612783396000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 612910404000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 613073700000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 613230948000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 613388196000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 613545444000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 613689732000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					// This single return spans a long stretch, from 613689732000000000 up to the
					// outer bound 623644740000000000. That is 9,955,008,000,000,000 ticks, or
					// 995,500,800 s, all at the 1 h offset with no change inside it.
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				// From here the intervals alternate between 2 h and 1 h. Each block still closes
				// with the 1 h return, so its outer bound is where the next 2 h interval starts.
				if (ticks < 625217220000000000)
				{
					if (ticks < 623795940000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 623959236000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 624116484000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 624273732000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 624430980000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 624594276000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 624745476000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 624902724000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 625059972000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 626795748000000000)
				{
					if (ticks < 625374468000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 625531716000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 625688964000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 625846212000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626009508000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626166756000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626324004000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626481252000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 626638500000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 628374276000000000)
				{
					if (ticks < 626952996000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 627110244000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 627267492000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 627424740000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 627581988000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 627739236000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 627902532000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 628059780000000000)
					{
						return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
					}
					if (ticks < 628217028000000000)
					{
						return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
					}
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				// After the last nested block, the remaining bounds of this half are tested in a
				// flat chain. The rule is unchanged: the first bound greater than ticks wins.
				if (ticks < 628531524000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 628688772000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 628846020000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629003268000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629160516000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629317764000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629475012000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629638308000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 629819748000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				// This covers ticks from 629819748000000000 up to the first split
				// 629952804000000000 and gives 1 h. The second half of the search therefore starts
				// with a 2 h interval.
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// The second half chains blocks one after another. Each has an outer bound, nine inner
			// bounds and a closing 1 h return. An input here fails every earlier outer test first,
			// so a later instant costs one more comparison for each block before its own.
			if (ticks < 631531332000000000)
			{
				// For ticks = 630000000000000000, the first split fails, 631531332000000000 passes
				// and this test passes, so the result is 630000000000000000 + 72000000000 =
				// 630072000000000000. At exactly 630134244000000000 this test fails and the next
				// one gives +1 h instead.
				if (ticks < 630134244000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 630267300000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 630448740000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 630581796000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 630769284000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 630896292000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 631083780000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 631210788000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 631398276000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// This block follows the same layout as the one before: it starts with 2 h at its
			// previous outer bound 631531332000000000 and ends with 1 h up to 633103812000000000.
			if (ticks < 633103812000000000)
			{
				if (ticks < 631712772000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 631845828000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632027268000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632160324000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632347812000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632474820000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632662308000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632789316000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 632976804000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// This block has the same layout, covering 633103812000000000 up to
			// 634682340000000000.
			if (ticks < 634682340000000000)
			{
				if (ticks < 633291300000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 633424356000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 633605796000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 633738852000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 633920292000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 634053348000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 634240836000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 634367844000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 634555332000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// This block has the same layout, covering 634682340000000000 up to
			// 636260868000000000.
			if (ticks < 636260868000000000)
			{
				if (ticks < 634869828000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635002884000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635184324000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635317380000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635498820000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635631876000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635813316000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 635946372000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 636133860000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// This block has the same layout, covering 636260868000000000 up to
			// 637839396000000000.
			if (ticks < 637839396000000000)
			{
				if (ticks < 636448356000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 636575364000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 636762852000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 636895908000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 637077348000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 637210404000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 637391844000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 637524900000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 637712388000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// This block has the same layout, covering 637839396000000000 up to
			// 639417924000000000.
			if (ticks < 639417924000000000)
			{
				if (ticks < 638026884000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638153892000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638341380000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638474436000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638655876000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638788932000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 638970372000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 639103428000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 639284868000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// This block has the same layout, covering 639417924000000000 up to
			// 640996452000000000.
			if (ticks < 640996452000000000)
			{
				if (ticks < 639605412000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 639732420000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 639919908000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640046916000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640234404000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640367460000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640548900000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640681956000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 640863396000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// This is the last full block, covering 640996452000000000 up to 642574980000000000.
			// Inputs past it skip straight to the two tests below.
			if (ticks < 642574980000000000)
			{
				if (ticks < 641183940000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 641310948000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 641498436000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 641625444000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 641812932000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 641939940000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 642127428000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 642260484000000000)
				{
					return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
				}
				if (ticks < 642441924000000000)
				{
					return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
				}
				return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
			}
			// This is the last change point in the table. From 642574980000000000 up to this bound
			// the offset is 2 h.
			if (ticks < 642756420000000000)
			{
				return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
			}
			// Every instant from 642756420000000000 up to DateTime.MaxValue gets 1 h. Near the top
			// of the range the sum can pass DateTime.MaxValue.Ticks, 3155378975999999999, and the
			// DateTime constructor then throws ArgumentOutOfRangeException.
			return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
		}
	}
}
