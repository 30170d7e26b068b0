/*
 * Converts a local wall-clock DateTime to UTC for one zone by adding a tick offset chosen from a
 * fixed table of local-time thresholds, written out as nested less-than tests. The method reads
 * only the input's Ticks and walks a tree of comparisons over ascending thresholds. It returns at
 * the first span that contains the value, so it keeps no state and needs no call order. Most spans
 * add 180000000000 ticks (5 hours) or 144000000000 ticks (4 hours), and the two earliest spans add
 * 197680000000 and 197760000000 ticks. Every result is built with DateTimeKind.Utc.
 */
using System;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// Converts between utc and local times for a time zone.
	/// </summary>
	/// <seealso cref="ITimeConverter" />
	/// <seealso cref="ITimeZoneThresholdInfoProvider" />
	internal sealed partial class Converter82 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		#region Implemented Interfaces

		#region ITimeConverter
		#region Public Methods

		/// <summary>
		/// Converts date and time in Local time to UTC time.
		/// </summary>
		/// <remarks>
		/// Updated DateTimeKind to UTC since UTC dates must be of this type.
		/// </remarks>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			// Only the tick count of the argument is used and its Kind is never read, so a value
			// already marked Utc or Unspecified is still treated as local wall-clock time and
			// shifted. Ticks are 100-nanosecond units, so 36000000000 ticks is one hour, and each
			// offset below is a tick count added to this value.
			Int64 localTicks = local.Ticks;

			// The tests form a search tree over ascending thresholds: a value is placed in a
			// top-level region, then in a block, then matched by the first threshold it is below.
			// Each chain returns at its first true test, so the ifs must stay sorted, because a
			// threshold placed above a smaller one would shadow it. Split bounds are themselves
			// thresholds. The first region ends with 5 hours and the region at 339 starts with 4
			// hours, which makes 628065828000000000 a point where the offset changes.
			if (localTicks < 628065828000000000L)
			{
				// The earliest block also holds the only offsets that are not whole hours. Its
				// closing return covers 612099072000000000 up to 612334980000000000 with 5 hours,
				// and the block at 62 starts with 4 hours.
				if (localTicks < 612334980000000000L)
				{
					// Everything below the first threshold, including DateTime.MinValue at 0
					// ticks, gets 197680000000 ticks, which is 19768 seconds or 5 h 29 min 28 s.
					// There is no lower range check, and since every offset is positive the sum
					// cannot go below zero.
					if (localTicks < 596110751920000000L)
						return new DateTime(localTicks + 197680000000L, DateTimeKind.Utc);

					// This span adds 197760000000 ticks, which is 19776 seconds or 5 h 29 min 36
					// s, eight seconds more than the span before it.
					if (localTicks < 607327649760000000L)
						return new DateTime(localTicks + 197760000000L, DateTimeKind.Utc);

					// Whole-hour offsets start here: 180000000000 ticks is 18000 seconds, or 5
					// hours. The next test also returns 5 hours, so values on either side of
					// 608101344000000000 get the same result.
					if (localTicks < 608101344000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 608240484000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					// 144000000000 ticks is 14400 seconds, or 4 hours. This test and the next form
					// a pattern repeated through the table: two thresholds exactly 36000000000
					// ticks apart that both return 4 hours, followed by 5 hours. The second
					// threshold is where 5 hours begins, so the one-hour window before it keeps
					// the 4-hour offset. Each local value in that window therefore maps to the
					// earlier of the two UTC results the offsets would give.
					if (localTicks < 608345820000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					// Trace: 608345830000000000 fails every earlier test in this block, passes
					// this one and becomes 608345974000000000. 608345860000000000, 3000 seconds
					// later, fails here, passes the next test and becomes 608346040000000000. The
					// two results are 6600 seconds apart, so the extra hour appears at this
					// threshold.
					if (localTicks < 608345856000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 612020484000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 612099036000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 612099072000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
				}

				// This block ends with 4 hours after 613913508000000000. Its split bound
				// 613992060000000000 is the first half of a one-hour pair whose second half,
				// 613992096000000000, is the first test of the block at 94. A pair can thus
				// straddle two blocks, and both halves must be edited together.
				if (localTicks < 613992060000000000L)
				{
					if (localTicks < 612419580000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 612419616000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 612655524000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 612734076000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 612734112000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 613599012000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 613677564000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 613677600000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 613913508000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				// Not every change to 5 hours comes with a one-hour window. This block returns 4
				// hours up to 620626752000000000, and the block at 123 returns 5 hours from that
				// bound on, with no threshold 36000000000 ticks earlier.
				if (localTicks < 620626752000000000L)
				{
					if (localTicks < 613992096000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 619908804000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 620013276000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 620013312000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 620221572000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 620330364000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 620330400000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 620492868000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				if (localTicks < 621769860000000000L)
				{
					if (localTicks < 620814276000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 620941212000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 620941248000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 621140868000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 621298044000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 621298080000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 621455364000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 621612540000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 621612576000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
				}

				// Each block's final unconditioned return covers everything from its last
				// threshold up to the bound that chose the block. A new threshold in that range
				// therefore needs its own if before the return, not after it.
				if (localTicks < 622860156000000000L)
				{
					if (localTicks < 621933084000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 621933120000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 622090404000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 622229436000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 622229472000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 622404900000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 622544796000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 622544832000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 622719396000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				// Blocks are not aligned to the cycle of offsets. This one opens with the second
				// half of the pair begun by the split 622860156000000000, so its first test covers
				// only a one-hour stretch.
				if (localTicks < 623826144000000000L)
				{
					if (localTicks < 622860192000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 623033892000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 623191068000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 623191104000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 623348388000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 623511612000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 623511648000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 623662884000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				// 624939012000000000 ends a 5-hour span: this block's final return gives 5 hours
				// and the block at 248 opens with 4 hours, so the offset changes at the block
				// bound itself.
				if (localTicks < 624939012000000000L)
				{
					if (localTicks < 623989476000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 624122460000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 624122496000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 624261636000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 624443004000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 624443040000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 624576132000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 624757500000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 624757536000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
				}

				if (localTicks < 626021532000000000L)
				{
					if (localTicks < 625071996000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 625072032000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 625253508000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 625386492000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 625386528000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 625568004000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 625700988000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 625701024000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 625882500000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				// As at the bound checked at 94, 626965056000000000 switches from 4 hours in this
				// block to 5 hours at 309 without a one-hour window before it.
				if (localTicks < 626965056000000000L)
				{
					if (localTicks < 626021568000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 626196996000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 626336028000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 626336064000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 626469156000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 626650524000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 626650560000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 626783652000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				// After the nested blocks, the region's remaining thresholds are tested in a flat
				// chain, still ascending, before its closing return.
				if (localTicks < 627104196000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 627279516000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 627279552000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 627418692000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 627594012000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 627594048000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 627745284000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 627914556000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 627914592000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				// Values from 627914592000000000 up to the region bound 628065828000000000 get 5
				// hours, and the next region opens with 4 hours.
				return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
			}

			// The second region, below 639290880000000000, is built the same way, with nine nested
			// blocks and a flat tail starting at 620. Its closing return gives 4 hours, and the
			// pair it opens at its bound is finished by the first test at 652.
			if (localTicks < 639290880000000000L)
			{
				// A value near the top of this region is compared against each block bound in
				// turn, up to nine of them, before reaching the flat tests at 620.
				if (localTicks < 629172576000000000L)
				{
					if (localTicks < 628229088000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 628229124000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 628380324000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 628543584000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 628543620000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 628694820000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 628858080000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 628858116000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 629009316000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				if (localTicks < 630122148000000000L)
				{
					if (localTicks < 629172612000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 629323812000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 629487072000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 629487108000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 629644356000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 629801568000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 629801604000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 629958852000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				// 631216836000000000 ends a 5-hour span, as 624939012000000000 does in the first
				// region, so the block's closing 5 hours meets the next block's opening 4 hours
				// there.
				if (localTicks < 631216836000000000L)
				{
					if (localTicks < 630267300000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 630448704000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 630448740000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 630581796000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 630769248000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 630769284000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 630902340000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 631083744000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 631083780000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
				}

				// This block closes with a long 4-hour span, from 632160324000000000 up to
				// 632976768000000000. The block at 466 opens with the second half of the pair that
				// starts at that bound.
				if (localTicks < 632976768000000000L)
				{
					if (localTicks < 631398240000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 631398276000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 631537380000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 631712736000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 631712772000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 631851876000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 632027232000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 632027268000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 632160324000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				// In this block the 5-hour spans are shorter and the 4-hour spans longer than in
				// earlier blocks, while the one-hour pairs still sit right before each return to 5
				// hours.
				if (localTicks < 633920292000000000L)
				{
					if (localTicks < 632976804000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 633091716000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 633291264000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 633291300000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 633412260000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 633605760000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 633605796000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 633720708000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				if (localTicks < 634984740000000000L)
				{
					if (localTicks < 634041252000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 634240800000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 634240836000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 634361796000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 634567392000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 634567428000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 634688388000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 634875840000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 634875876000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
				}

				if (localTicks < 636139872000000000L)
				{
					if (localTicks < 635190336000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 635190372000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 635299236000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 635504832000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 635504868000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 635613732000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 635819328000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 635819364000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 635934276000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				if (localTicks < 637083396000000000L)
				{
					if (localTicks < 636139908000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 636248772000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 636454368000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 636454404000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 636563268000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 636768864000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 636768900000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 636877764000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
				}

				if (localTicks < 638141796000000000L)
				{
					if (localTicks < 637192260000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 637397856000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 637397892000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 637512804000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 637718400000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 637718436000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 637827300000000000L)
						return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

					if (localTicks < 638032896000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					if (localTicks < 638032932000000000L)
						return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
				}

				if (localTicks < 638347392000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 638347428000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 638456292000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				// Trace: 638500000000000000 is above 628065828000000000 and below
				// 639290880000000000. It is above every block bound from 629172576000000000 to
				// 638141796000000000, fails the three tests before this one and passes here,
				// giving 638500144000000000.
				if (localTicks < 638661888000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 638661924000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 638770788000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 638976384000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 638976420000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 639085284000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				// From 639085284000000000 up to the region bound the offset is 4 hours.
				return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
			}

			// Trace: 640000000000000000 is past the first two region bounds and enters here. It
			// exceeds every threshold up to 639925956000000000 and is below 640034820000000000, so
			// it gets 5 hours and becomes 640000180000000000.
			if (localTicks < 640240452000000000L)
			{
				if (localTicks < 639290916000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 639405828000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 639611424000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 639611460000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 639720324000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 639925920000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 639925956000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 640034820000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
			}

			// Like the region at 650, this one has no nested block and is a single ascending
			// chain. It closes with 5 hours, and the region at 711 opens with 4.
			if (localTicks < 641298852000000000L)
			{
				if (localTicks < 640349316000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 640554912000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 640554948000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 640663812000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 640869408000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 640869444000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 640984356000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 641189952000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 641189988000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
			}

			// Its closing return gives 4 hours, and the bound 642447936000000000 is the first half
			// of a pair completed by the test at 743.
			if (localTicks < 642447936000000000L)
			{
				if (localTicks < 641504448000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 641504484000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 641613348000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 641818944000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 641818980000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 641927844000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				if (localTicks < 642133440000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 642133476000000000L)
					return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

				if (localTicks < 642242340000000000L)
					return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

				return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
			}

			// Past the last region, the final thresholds are tested in a flat chain directly in
			// the method body.
			if (localTicks < 642447972000000000L)
				return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

			if (localTicks < 642556836000000000L)
				return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);

			if (localTicks < 642762432000000000L)
				return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

			if (localTicks < 642762468000000000L)
				return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);

			// Everything at or above 642762468000000000 gets 5 hours, with no later threshold. For
			// a local value within 180000000000 ticks of DateTime.MaxValue.Ticks, the sum exceeds
			// the largest valid tick count and the DateTime constructor throws
			// ArgumentOutOfRangeException.
			return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
		}

		#endregion
		#endregion

		#endregion
	}
}
