/*
 * Maps instants between UTC and one zone's wall-clock time through hard-coded tick cutoffs,
 * reports the next UTC instant at which that mapping's offset changes, and lazily builds two
 * read-only threshold tables that pair ascending values with named offsets. UtcToLocal, LocalToUtc
 * and GetNextDSTChange each search an ascending chain of literal comparisons, and none of them
 * reads the tables, so the literals and the tables agree only if they are edited together.
 * GetNextDSTChange first runs any non-Utc input through LocalToUtc. Both table getters and
 * ThresholdInfo follow one pattern: a null check, a lock on a dedicated object, a second check,
 * then a one-time build cached in a field.
 */
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
	/// <summary>
	/// Every conversion and threshold member is an explicit interface implementation, so callers
	/// reach them only through an ITimeConverter or ITimeZoneThresholdInfoProvider reference, and
	/// code inside the class must cast this to call one of them. Tick arithmetic uses 10,000,000
	/// ticks per second. The four amounts added or subtracted, 169660000000, 180000000000,
	/// 144000000000 and 108000000000, are 16966, 18000, 14400 and 10800 seconds. These are the same
	/// magnitudes as the seconds given to every TimeZoneOffset in the two tables.
	/// </summary>
	internal sealed class Converter97 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Cache for the table built by InitializeUtcThresholds. It stays null until
		/// GetUtcThresholds first runs, is then set once and is never cleared. It belongs to the
		/// instance, so two Converter97 objects each build and keep their own equal table, even
		/// though the builder is static.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		/// <summary>
		/// Same lifecycle as the UTC cache, filled by GetLocalThresholds from
		/// InitializeLocalThresholds. It is guarded by its own lock object, so building one table
		/// never waits on the other.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

		/// <summary>
		/// Finds the span that contains the input's tick count and subtracts that span's amount,
		/// returning a value with Kind Unspecified. The input's Kind is never checked, so a Local
		/// or Unspecified value is read as if it were UTC. Spans are half-open: each test is a
		/// strict less-than, so a tick equal to a cutoff falls into the later span. Outer tests
		/// pick a block of spans, ten in each nested block, and the inner chain picks one span
		/// inside it, so a call makes two short linear scans rather than one scan over every
		/// cutoff.
		/// </summary>
		System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc)
		{
			// Only the tick count is used from here on; nothing below reads Kind or either
			// threshold table.
			long utcTicks = utc.Ticks;
			// First block, for every tick below 608495472000000000. It is the only block that
			// subtracts 169660000000 ticks (16966 seconds), and its spans move among three amounts
			// rather than the two-way alternation of later blocks.
			if (utcTicks < 608495472000000000)
			{
				// Covers every tick below 596110921660000000, including tick 0. This is the only
				// range where subtracting the amount can go below zero.
				if (utcTicks < 596110921660000000)
				{
					// DateTime's tick constructor throws ArgumentOutOfRangeException for a
					// negative count, so Math.Max pins the result at tick 0 (DateTime.MinValue).
					// Example: 100000000000 ticks gives 100000000000 − 169660000000 =
					// −69660000000, which becomes 0. Every input from 0 to 169659999999 collapses
					// onto that same result, so this stretch cannot be inverted exactly. No later
					// branch needs the clamp, because each is reached only with a tick count far
					// above the amount it subtracts.
					return new System.DateTime(System.Math.Max(utcTicks - 169660000000, 0L), System.DateTimeKind.Unspecified);
				}
				// The cutoff 596110921660000000 separates two spans that subtract the same
				// 169660000000 ticks, so the output is continuous across it. Because the amount
				// does not change there, GetNextDSTChange leaves this cutoff out and answers
				// 602429353660000000 for every earlier input.
				if (utcTicks < 602429353660000000)
				{
					return new System.DateTime(utcTicks - 169660000000, System.DateTimeKind.Unspecified);
				}
				// Five-hour span. At its start the subtracted amount grows by 10340000000 ticks
				// (1034 seconds), so the local reading steps back. UTC 602429353659999999 gives
				// 602429183999999999, while UTC 602429353660000000 gives 602429173660000000.
				// Readings from 602429173660000000 up to 602429184000000000 are therefore produced
				// twice, and LocalToUtc has to pick one of the two instants for them.
				if (utcTicks < 604471860000000000)
				{
					return new System.DateTime(utcTicks - 180000000000, System.DateTimeKind.Unspecified);
				}
				// Returning to 169660000000 at 604471860000000000 shrinks the amount by 1034
				// seconds, so readings jump ahead. The last five-hour result is
				// 604471679999999999, and the first result here is 604471690340000000. Readings
				// from 604471680000000000 up to 604471690340000000 are never produced; LocalToUtc
				// still accepts them and maps them with five hours.
				if (utcTicks < 605163913660000000)
				{
					return new System.DateTime(utcTicks - 169660000000, System.DateTimeKind.Unspecified);
				}
				// Four-hour span from 605163913660000000. The amount drops by 25660000000 ticks
				// (2566 seconds), so readings from 605163744000000000 up to 605163769660000000 are
				// skipped. Those two edges are the cutoff minus 169660000000 and minus
				// 144000000000.
				if (utcTicks < 605417904000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				// Back to 169660000000 at 605417904000000000. The amount grows by 2566 seconds, so
				// readings from 605417734340000000 up to 605417760000000000 repeat. LocalToUtc
				// maps that repeat with four hours, which lands on the earlier of the two
				// instants.
				if (utcTicks < 607996105660000000)
				{
					return new System.DateTime(utcTicks - 169660000000, System.DateTimeKind.Unspecified);
				}
				// A five-hour span only 10340000000 ticks (1034 seconds) long, from
				// 607996105660000000 to 607996116000000000. Its outputs, 607995925660000000 up to
				// 607995936000000000, are exactly the readings the previous span gives for its
				// last 1034 seconds. LocalToUtc therefore maps them with 169660000000 and never
				// returns an instant inside this span.
				if (utcTicks < 607996116000000000)
				{
					return new System.DateTime(utcTicks - 180000000000, System.DateTimeKind.Unspecified);
				}
				// Four-hour span from 607996116000000000. The amount drops by one hour
				// (36000000000 ticks) right after the short five-hour span, so readings from
				// 607995936000000000 up to 607995972000000000 are skipped. LocalToUtc maps that
				// hour with five hours, landing at or after 607996116000000000.
				if (utcTicks < 608180112000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				// Five-hour span from 608180112000000000. The amount grows by one hour, so
				// readings from 608179932000000000 up to 608179968000000000 occur twice.
				// LocalToUtc adds four hours to them, which selects the first occurrence.
				if (utcTicks < 608312340000000000)
				{
					return new System.DateTime(utcTicks - 180000000000, System.DateTimeKind.Unspecified);
				}
				// Four hours until 608495472000000000, which is also this block's outer cutoff.
				// The next block opens with a five-hour span, so the block edge is itself an
				// offset change and must stay in step with GetNextDSTChange.
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Second block, from 608495472000000000 up to 613950768000000000. Every span here
			// subtracts either five or four hours, strictly alternating. Each cutoff in this block
			// therefore moves the local reading by exactly one hour: back when entering five
			// hours, forward when leaving.
			if (utcTicks < 613950768000000000)
			{
				// Continuation of the five-hour span that began at the block cutoff
				// 608495472000000000. Entering it repeated the readings from 608495292000000000 up
				// to 608495328000000000, which LocalToUtc maps with four hours.
				if (utcTicks < 608627700000000000)
				{
					return new System.DateTime(utcTicks - 180000000000, System.DateTimeKind.Unspecified);
				}
				// Four-hour span from 608627700000000000. Trace: UTC 608700000000000000 fails the
				// first outer test, passes the second, fails the five-hour test above and passes
				// this one, giving 608700000000000000 − 144000000000 = 608699856000000000.
				if (utcTicks < 608810832000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				// Spans in this block are uneven. The first five-hour span lasts 132228000000000
				// ticks, 153 days plus one hour. The first four-hour span lasts 183132000000000
				// ticks, 212 days less one hour. No single period fits the cutoffs, so each one is
				// listed literally.
				if (utcTicks < 608943060000000000)
				{
					return new System.DateTime(utcTicks - 180000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 609126192000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 609258420000000000)
				{
					return new System.DateTime(utcTicks - 180000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 609442416000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 609574644000000000)
				{
					return new System.DateTime(utcTicks - 180000000000, System.DateTimeKind.Unspecified);
				}
				// Four-hour span from 609574644000000000 to 612650448000000000. At
				// 3075804000000000 ticks, it is the longest run without a change in this block.
				if (utcTicks < 612650448000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				// Five-hour span of 52740000000000 ticks, 61 days plus one hour, starting at
				// 612650448000000000.
				if (utcTicks < 612703188000000000)
				{
					return new System.DateTime(utcTicks - 180000000000, System.DateTimeKind.Unspecified);
				}
				// Four hours until the block cutoff 613950768000000000, where the next block
				// begins with three hours.
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Third block, up to 621915120000000000. It holds the first three-hour spans and the
			// last five-hour span. From its fourth span on, every span toggles between four and
			// three hours through to the open-ended end of the method.
			if (utcTicks < 621915120000000000)
			{
				// Three-hour span starting at 613950768000000000. Entering it shrinks the amount
				// by an hour, so readings from 613950624000000000 up to 613950660000000000 are
				// skipped. LocalToUtc adds four hours to them: 613950640000000000 becomes UTC
				// 613950784000000000, which this method turns back into 613950676000000000, one
				// hour later than the reading that went in.
				if (utcTicks < 613992204000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				// Four hours from 613992204000000000. The amount grows by an hour, so readings
				// from 613992060000000000 up to 613992096000000000 occur twice. LocalToUtc adds
				// three hours, which picks the earlier instant: 613992070000000000 becomes
				// 613992178000000000. That is still below this cutoff, so the round trip returns
				// the same reading.
				if (utcTicks < 614175408000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				// Five-hour span of exactly 51 days (44064000000000 ticks). This is the last place
				// 180000000000 is subtracted.
				if (utcTicks < 614219472000000000)
				{
					return new System.DateTime(utcTicks - 180000000000, System.DateTimeKind.Unspecified);
				}
				// Four-hour span of exactly 7836 days (6770304000000000 ticks), the longest
				// bounded span in the method.
				if (utcTicks < 620989776000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				// From 620989776000000000 on, every cutoff flips the amount between 108000000000
				// and 144000000000. Inserting a cutoff means splitting one span and choosing the
				// amount on each side. An outer cutoff stays valid only while it is at least as
				// large as every inner cutoff of its block.
				if (utcTicks < 621116748000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 621322416000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 621431244000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				// Because each test is strict, UTC 621600624000000000 itself fails this test and
				// takes the next branch's three hours.
				if (utcTicks < 621600624000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 621733644000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				// Four hours up to 621915120000000000, the outer cutoff. The fourth block starts
				// with three hours.
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Fourth block. This block and the six after it each cover exactly 157852800 seconds
			// (1827 days) of UTC, from 621915120000000000 to 632964816000000000 in steps of
			// 1578528000000000 ticks, with ten spans apiece.
			if (utcTicks < 623493648000000000)
			{
				// Trace: UTC 622000000000000000 fails every earlier outer test, passes this
				// block's test and passes this first inner test, giving 622000000000000000 −
				// 108000000000 = 621999892000000000.
				if (utcTicks < 622048140000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				// The three-hour span before this test lasts 133020000000000 ticks, 154 days less
				// one hour. This four-hour span lasts 187524000000000 ticks, 217 days plus one
				// hour. The alternation is regular but the lengths are not.
				if (utcTicks < 622235664000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 622362636000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 622538064000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 622677132000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 622864656000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 622991628000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 623179152000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 623312172000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				// Closing four-hour span up to 623493648000000000; the next block resumes with
				// three hours.
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Fifth block, 623493648000000000 to 625072176000000000. Its ten spans run three,
			// four, three, four and so on, starting with three because the previous block closed
			// on four.
			if (utcTicks < 625072176000000000)
			{
				if (utcTicks < 623626668000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 623808144000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 623941164000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 624128688000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 624255660000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 624443184000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 624570156000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 624757680000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 624890700000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				// Four hours up to the block cutoff 625072176000000000. Every nested block from
				// here to the end closes on four hours and the next one opens on three.
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Sixth block, 625072176000000000 to 626650704000000000, laid out the same way.
			if (utcTicks < 626650704000000000)
			{
				if (utcTicks < 625205196000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 625386672000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 625519692000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 625701168000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 625834188000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 626021712000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 626148684000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 626336208000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 626463180000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Seventh block. Its sixth cutoff, 627727212000000000, has a counterpart in
			// LocalToUtc's top-level test: 627727212000000000 − 108000000000 = 627727104000000000,
			// the reading at which that method switches from adding three hours to adding four.
			if (utcTicks < 628229232000000000)
			{
				if (utcTicks < 626807916000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 626965200000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 627098220000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 627279696000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 627412716000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 627600240000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 627727212000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 627890544000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 628041708000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Eighth block, up to 629807760000000000.
			if (utcTicks < 629807760000000000)
			{
				if (utcTicks < 628362252000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 628543728000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 628676748000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 628858224000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 628991244000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 629172720000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 629305740000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 629493264000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 629620236000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Ninth block, up to 631386288000000000.
			if (utcTicks < 631386288000000000)
			{
				if (utcTicks < 629952876000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 630122256000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 630255276000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 630424656000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 630587916000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 630751248000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 630884268000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 631071792000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 631198764000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Tenth block, up to 632964816000000000, the last of the seven equal 1827-day blocks.
			if (utcTicks < 632964816000000000)
			{
				if (utcTicks < 631513260000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 631700784000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 631827756000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 632015280000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 632148300000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 632329776000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 632462796000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 632644272000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 632777292000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Eleventh block, ending at 634494960000000000. At 1530144000000000 ticks (1771 days),
			// it is shorter than the seven blocks before it.
			if (utcTicks < 634494960000000000)
			{
				if (utcTicks < 633091788000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 633279312000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 633424428000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 633593808000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 633726828000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 633908304000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 634059468000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 634222800000000000)
				{
					return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
				}
				if (utcTicks < 634404204000000000)
				{
					return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
				}
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// After the last nested block, the remaining six cutoffs are tested in one flat chain.
			// The order must stay ascending, because the first passing test decides the result.
			if (utcTicks < 634712652000000000)
			{
				// Trace: UTC 634600000000000000 is past every outer block, passes this test and
				// gives 634600000000000000 − 108000000000 = 634599892000000000.
				return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
			}
			if (utcTicks < 634821552000000000)
			{
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			if (utcTicks < 635027148000000000)
			{
				return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
			}
			if (utcTicks < 635142096000000000)
			{
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			if (utcTicks < 635341644000000000)
			{
				return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
			}
			if (utcTicks < 635456592000000000)
			{
				return new System.DateTime(utcTicks - 144000000000, System.DateTimeKind.Unspecified);
			}
			// Every tick from 635456592000000000 onward subtracts three hours, all the way to
			// DateTime.MaxValue. The result is always below the input and far above zero, so no
			// range check is needed.
			return new System.DateTime(utcTicks - 108000000000, System.DateTimeKind.Unspecified);
		}

		/// <summary>
		/// Inverse of UtcToLocal: finds the span holding the local tick count, adds that span's
		/// amount and returns Kind Utc. For a UTC cutoff B where the amount changes between a and
		/// b, the sum switches at B minus the smaller amount. So readings in a skipped or repeated
		/// stretch use the amount in force before the change, and a repeated reading resolves to
		/// its first instant. The input's Kind is ignored, so a Utc value is also read as local.
		/// </summary>
		System.DateTime ITimeConverter.LocalToUtc(System.DateTime local)
		{
			// Kind is dropped here; only the tick count drives the search.
			long localTicks = local.Ticks;
			// Top-level split. Readings below 627727104000000000 go through a second level of
			// block tests, and the rest go through single-level blocks. The split value equals UTC
			// cutoff 627727212000000000 minus three hours.
			if (localTicks < 627727104000000000)
			{
				// First block, for readings below 607995972000000000. It is the only block that
				// adds 169660000000 ticks (16966 seconds).
				if (localTicks < 607995972000000000)
				{
					// Everything before 596110752000000000, which is UtcToLocal's first cutoff
					// 596110921660000000 minus 169660000000. No clamp is needed, because adding
					// 16966 seconds to any tick count this small stays valid.
					if (localTicks < 596110752000000000)
					{
						return new System.DateTime(localTicks + 169660000000, System.DateTimeKind.Utc);
					}
					// This test and the next both add 169660000000. 602429173660000000 is
					// 602429353660000000 minus five hours, where the repeated readings begin, and
					// 602429184000000000 is the same cutoff minus 16966 seconds, where they end.
					// The split leaves the result unchanged and only marks the repeated stretch.
					if (localTicks < 602429173660000000)
					{
						return new System.DateTime(localTicks + 169660000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 602429184000000000)
					{
						return new System.DateTime(localTicks + 169660000000, System.DateTimeKind.Utc);
					}
					// Five hours from 602429184000000000 up to 604471690340000000, which is UTC
					// cutoff 604471860000000000 minus 16966 seconds. Skipped readings from
					// 604471680000000000 fall here, so they receive five hours and land on or
					// after that UTC cutoff; UtcToLocal then reports them 1034 seconds later.
					if (localTicks < 604471690340000000)
					{
						return new System.DateTime(localTicks + 180000000000, System.DateTimeKind.Utc);
					}
					// Adds 169660000000 up to 605163769660000000, which takes in the 2566 skipped
					// seconds just before it.
					if (localTicks < 605163769660000000)
					{
						return new System.DateTime(localTicks + 169660000000, System.DateTimeKind.Utc);
					}
					// Two four-hour tests. The split at 605417734340000000 marks where the
					// repeated 2566 seconds begin; they end at 605417760000000000. The whole
					// stretch maps to the earlier instant.
					if (localTicks < 605417734340000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 605417760000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					// The last 1034 seconds before 607995936000000000 also get 169660000000. These
					// are the readings UtcToLocal produces for its 1034-second five-hour span as
					// well, and adding the smaller amount returns the earlier instant.
					if (localTicks < 607995925660000000)
					{
						return new System.DateTime(localTicks + 169660000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 607995936000000000)
					{
						return new System.DateTime(localTicks + 169660000000, System.DateTimeKind.Utc);
					}
					// Five hours for 607995936000000000 up to the block cutoff 607995972000000000.
					// This is the hour UtcToLocal skips at 607996116000000000, and the sums land
					// at or after that UTC cutoff.
					return new System.DateTime(localTicks + 180000000000, System.DateTimeKind.Utc);
				}
				// Second block, for readings below 609126012000000000, alternating four and five
				// hours.
				if (localTicks < 609126012000000000)
				{
					// Four hours up to 608179968000000000, split at 608179932000000000 where the
					// repeated hour begins. These values are 608180112000000000 minus five hours
					// and minus four hours.
					if (localTicks < 608179932000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 608179968000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					// Five hours until 608312196000000000, which is UTC cutoff 608312340000000000
					// minus four hours. The skipped hour just before that value takes these five
					// hours.
					if (localTicks < 608312196000000000)
					{
						return new System.DateTime(localTicks + 180000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 608495292000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 608495328000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 608627556000000000)
					{
						return new System.DateTime(localTicks + 180000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 608810652000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 608810688000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 608942916000000000)
					{
						return new System.DateTime(localTicks + 180000000000, System.DateTimeKind.Utc);
					}
					// Four hours up to the block cutoff 609126012000000000, which is
					// 609126192000000000 minus five hours. That value is the start of a repeated
					// hour, and the next block finishes it with four hours as well.
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				// Third block, for readings below 613992060000000000.
				if (localTicks < 613992060000000000)
				{
					if (localTicks < 609126048000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 609258276000000000)
					{
						return new System.DateTime(localTicks + 180000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 609442236000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 609442272000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 609574500000000000)
					{
						return new System.DateTime(localTicks + 180000000000, System.DateTimeKind.Utc);
					}
					// The repeat that starts at 612650268000000000 is split off here and kept at
					// four hours, the same amount as the long span before it.
					if (localTicks < 612650268000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 612650304000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 612703044000000000)
					{
						return new System.DateTime(localTicks + 180000000000, System.DateTimeKind.Utc);
					}
					// Four hours until 613950660000000000, which is 613950768000000000 minus three
					// hours. The skipped hour before it falls inside this range and is mapped with
					// four hours.
					if (localTicks < 613950660000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					// Three hours up to 613992060000000000. That value begins the repeated hour of
					// UTC cutoff 613992204000000000, which the next block finishes with three
					// hours as well.
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				// Fourth block, for readings below 621431136000000000; it contains the last
				// five-hour sum.
				if (localTicks < 621431136000000000)
				{
					if (localTicks < 613992096000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 614175228000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 614175264000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					// Five hours up to 614219328000000000, which is 614219472000000000 minus four
					// hours.
					if (localTicks < 614219328000000000)
					{
						return new System.DateTime(localTicks + 180000000000, System.DateTimeKind.Utc);
					}
					// Four hours across the 7836-day span, up to 620989668000000000, which is UTC
					// cutoff 620989776000000000 minus three hours.
					if (localTicks < 620989668000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					// First of the three/four toggling repeats. Readings from 621116604000000000
					// up to 621116640000000000 repeat, and both tests add three hours, so the
					// earlier instant is chosen.
					if (localTicks < 621116604000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 621116640000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 621322308000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				// Fifth block, for readings below 622537956000000000. From here the pattern is
				// regular: one four-hour test whose end is a UTC cutoff minus three hours, then
				// two three-hour tests that bracket a repeated hour.
				if (localTicks < 622537956000000000)
				{
					if (localTicks < 621600516000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 621733500000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 621733536000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 621915012000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 622047996000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 622048032000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 622235556000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 622362492000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 622362528000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				// Sixth block, for readings below 623626524000000000, with the same layout.
				if (localTicks < 623626524000000000)
				{
					if (localTicks < 622676988000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 622677024000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 622864548000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 622991484000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 622991520000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 623179044000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 623312028000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 623312064000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 623493540000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				// Seventh block, for readings below 624570048000000000.
				if (localTicks < 624570048000000000)
				{
					if (localTicks < 623626560000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 623808036000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 623941020000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 623941056000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 624128580000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 624255516000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 624255552000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 624443076000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				// Eighth block, for readings below 625701060000000000.
				if (localTicks < 625701060000000000)
				{
					if (localTicks < 624757572000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 624890556000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 624890592000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 625072068000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 625205052000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 625205088000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 625386564000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 625519548000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 625519584000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				// Ninth block, for readings below 626807772000000000.
				if (localTicks < 626807772000000000)
				{
					if (localTicks < 625834044000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 625834080000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 626021604000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 626148540000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 626148576000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 626336100000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 626463036000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 626463072000000000)
					{
						return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
					}
					if (localTicks < 626650596000000000)
					{
						return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
					}
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				// After the nested blocks, the last stretch below 627727104000000000 is a flat
				// chain.
				if (localTicks < 626807808000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 626965092000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 627098076000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 627098112000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 627279588000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 627412572000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 627412608000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 627600132000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				// Three hours up to 627727104000000000. The repeated hour's start,
				// 627727068000000000, gets no separate test here; both sides would add the same
				// three hours, so the result is unchanged.
				return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
			}
			// Readings from 627727104000000000 on skip the nested level and go straight to blocks
			// bounded by 628858116000000000, 629952732000000000 and so on.
			if (localTicks < 628858116000000000)
			{
				if (localTicks < 627890436000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 628041564000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 628041600000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 628229124000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 628362108000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 628362144000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 628543620000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 628676604000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 628676640000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
			}
			// Block for readings below 629952732000000000; like the others, each four-hour test
			// ends at a UTC cutoff minus three hours.
			if (localTicks < 629952732000000000)
			{
				if (localTicks < 628991100000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 628991136000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 629172612000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 629305596000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 629305632000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 629493156000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 629620092000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 629620128000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 629807652000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
			}
			// Block for readings below 630884160000000000.
			if (localTicks < 630884160000000000)
			{
				if (localTicks < 629952768000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 630122148000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 630255132000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 630255168000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 630424548000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 630587772000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 630587808000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 630751140000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
			}
			// Block for readings below 632015172000000000.
			if (localTicks < 632015172000000000)
			{
				if (localTicks < 631071684000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 631198620000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 631198656000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 631386180000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 631513116000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 631513152000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 631700676000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 631827612000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 631827648000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
			}
			// Block for readings below 633091644000000000.
			if (localTicks < 633091644000000000)
			{
				if (localTicks < 632148156000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 632148192000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 632329668000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 632462652000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 632462688000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 632644164000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 632777148000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 632777184000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 632964708000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
			}
			// Block for readings below 634059360000000000.
			if (localTicks < 634059360000000000)
			{
				if (localTicks < 633091680000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 633279204000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 633424284000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 633424320000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 633593700000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 633726684000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 633726720000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 633908196000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
			}
			// Block for readings below 635141988000000000.
			if (localTicks < 635141988000000000)
			{
				if (localTicks < 634222692000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 634404060000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 634404096000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 634494852000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 634712508000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 634712544000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 634821444000000000)
				{
					return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 635027004000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				if (localTicks < 635027040000000000)
				{
					return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
			}
			// Final flat chain for readings from 635141988000000000 on.
			if (localTicks < 635341500000000000)
			{
				return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
			}
			if (localTicks < 635341536000000000)
			{
				return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
			}
			if (localTicks < 635456484000000000)
			{
				return new System.DateTime(localTicks + 144000000000, System.DateTimeKind.Utc);
			}
			// Three hours for every reading from 635456484000000000 on. Any reading above
			// 3155378867999999999 ticks, that is, within three hours of DateTime.MaxValue, makes
			// the sum exceed DateTime.MaxValue.Ticks, and the constructor throws
			// ArgumentOutOfRangeException.
			return new System.DateTime(localTicks + 108000000000, System.DateTimeKind.Utc);
		}

		/// <summary>
		/// Returns the first UTC cutoff strictly after the input, always with Kind Utc. Ties move
		/// on: an input exactly at a cutoff gets the following one. The returned instants are
		/// UtcToLocal's cutoffs with two differences: 596110921660000000, where the amount does not
		/// change, is left out, and inputs at or after 635456592000000000 get the fixed instant
		/// 642815244000000000.
		/// </summary>
		System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current)
		{
			// Non-Utc input, whether Local or Unspecified, is taken as this zone's wall clock and
			// converted first, so UtcToLocal's Unspecified output can be passed straight back in.
			// The cast is needed because LocalToUtc is an explicit interface member.
			if (current.Kind != System.DateTimeKind.Utc)
				current = ((ITimeConverter)this).LocalToUtc(current);
			// The cutoffs below are compared against UTC ticks only.
			long currentTicks = current.Ticks;
			// First block, answering every input below 608627700000000000, down to
			// DateTime.MinValue. Its last return equals its own cutoff, and the same holds for
			// every block in this method.
			if (currentTicks < 608627700000000000)
			{
				// Everything before 602429353660000000 lands here, including inputs before
				// 596110921660000000, which UtcToLocal treats as a separate span with the same
				// amount.
				if (currentTicks < 602429353660000000)
				{
					return new System.DateTime(602429353660000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 604471860000000000)
				{
					return new System.DateTime(604471860000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 605163913660000000)
				{
					return new System.DateTime(605163913660000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 605417904000000000)
				{
					return new System.DateTime(605417904000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 607996105660000000)
				{
					return new System.DateTime(607996105660000000, System.DateTimeKind.Utc);
				}
				// 607996105660000000 and 607996116000000000 are only 1034 seconds apart, so an
				// input between them gets the second one, and the two changes follow each other
				// closely.
				if (currentTicks < 607996116000000000)
				{
					return new System.DateTime(607996116000000000, System.DateTimeKind.Utc);
				}
				// Trace: UTC 608000000000000000 fails every earlier test in this block, since
				// 607996116000000000 is smaller, and returns 608180112000000000.
				if (currentTicks < 608180112000000000)
				{
					return new System.DateTime(608180112000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 608312340000000000)
				{
					return new System.DateTime(608312340000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 608495472000000000)
				{
					return new System.DateTime(608495472000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(608627700000000000, System.DateTimeKind.Utc);
			}
			// Second block, answering up to 613992204000000000. It starts one cutoff later than
			// UtcToLocal's second block, because the first block here is bounded by
			// 608627700000000000 instead of 608495472000000000.
			if (currentTicks < 613992204000000000)
			{
				if (currentTicks < 608810832000000000)
				{
					return new System.DateTime(608810832000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 608943060000000000)
				{
					return new System.DateTime(608943060000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 609126192000000000)
				{
					return new System.DateTime(609126192000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 609258420000000000)
				{
					return new System.DateTime(609258420000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 609442416000000000)
				{
					return new System.DateTime(609442416000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 609574644000000000)
				{
					return new System.DateTime(609574644000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 612650448000000000)
				{
					return new System.DateTime(612650448000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 612703188000000000)
				{
					return new System.DateTime(612703188000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 613950768000000000)
				{
					return new System.DateTime(613950768000000000, System.DateTimeKind.Utc);
				}
				// Trace for an Unspecified 613992070000000000: LocalToUtc gives
				// 613992178000000000, which passes this block's test, fails every inner test and
				// returns 613992204000000000. That is the cutoff that ends the first pass through
				// that repeated hour.
				return new System.DateTime(613992204000000000, System.DateTimeKind.Utc);
			}
			// Third block, answering up to 622048140000000000. Any input inside the 7836-day
			// four-hour span returns 620989776000000000.
			if (currentTicks < 622048140000000000)
			{
				if (currentTicks < 614175408000000000)
				{
					return new System.DateTime(614175408000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 614219472000000000)
				{
					return new System.DateTime(614219472000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 620989776000000000)
				{
					return new System.DateTime(620989776000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 621116748000000000)
				{
					return new System.DateTime(621116748000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 621322416000000000)
				{
					return new System.DateTime(621322416000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 621431244000000000)
				{
					return new System.DateTime(621431244000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 621600624000000000)
				{
					return new System.DateTime(621600624000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 621733644000000000)
				{
					return new System.DateTime(621733644000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 621915120000000000)
				{
					return new System.DateTime(621915120000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(622048140000000000, System.DateTimeKind.Utc);
			}
			// Fourth block, answering up to 623626668000000000; from here the instants alternate
			// between the starts of three-hour and four-hour spans.
			if (currentTicks < 623626668000000000)
			{
				if (currentTicks < 622235664000000000)
				{
					return new System.DateTime(622235664000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 622362636000000000)
				{
					return new System.DateTime(622362636000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 622538064000000000)
				{
					return new System.DateTime(622538064000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 622677132000000000)
				{
					return new System.DateTime(622677132000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 622864656000000000)
				{
					return new System.DateTime(622864656000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 622991628000000000)
				{
					return new System.DateTime(622991628000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 623179152000000000)
				{
					return new System.DateTime(623179152000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 623312172000000000)
				{
					return new System.DateTime(623312172000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 623493648000000000)
				{
					return new System.DateTime(623493648000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(623626668000000000, System.DateTimeKind.Utc);
			}
			// Fifth block, answering up to 625205196000000000.
			if (currentTicks < 625205196000000000)
			{
				if (currentTicks < 623808144000000000)
				{
					return new System.DateTime(623808144000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 623941164000000000)
				{
					return new System.DateTime(623941164000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 624128688000000000)
				{
					return new System.DateTime(624128688000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 624255660000000000)
				{
					return new System.DateTime(624255660000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 624443184000000000)
				{
					return new System.DateTime(624443184000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 624570156000000000)
				{
					return new System.DateTime(624570156000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 624757680000000000)
				{
					return new System.DateTime(624757680000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 624890700000000000)
				{
					return new System.DateTime(624890700000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 625072176000000000)
				{
					return new System.DateTime(625072176000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(625205196000000000, System.DateTimeKind.Utc);
			}
			// Sixth block, answering up to 626807916000000000.
			if (currentTicks < 626807916000000000)
			{
				if (currentTicks < 625386672000000000)
				{
					return new System.DateTime(625386672000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 625519692000000000)
				{
					return new System.DateTime(625519692000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 625701168000000000)
				{
					return new System.DateTime(625701168000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 625834188000000000)
				{
					return new System.DateTime(625834188000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 626021712000000000)
				{
					return new System.DateTime(626021712000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 626148684000000000)
				{
					return new System.DateTime(626148684000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 626336208000000000)
				{
					return new System.DateTime(626336208000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 626463180000000000)
				{
					return new System.DateTime(626463180000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 626650704000000000)
				{
					return new System.DateTime(626650704000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(626807916000000000, System.DateTimeKind.Utc);
			}
			// Seventh block, answering up to 628362252000000000.
			if (currentTicks < 628362252000000000)
			{
				if (currentTicks < 626965200000000000)
				{
					return new System.DateTime(626965200000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 627098220000000000)
				{
					return new System.DateTime(627098220000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 627279696000000000)
				{
					return new System.DateTime(627279696000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 627412716000000000)
				{
					return new System.DateTime(627412716000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 627600240000000000)
				{
					return new System.DateTime(627600240000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 627727212000000000)
				{
					return new System.DateTime(627727212000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 627890544000000000)
				{
					return new System.DateTime(627890544000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 628041708000000000)
				{
					return new System.DateTime(628041708000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 628229232000000000)
				{
					return new System.DateTime(628229232000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(628362252000000000, System.DateTimeKind.Utc);
			}
			// Eighth block, answering up to 629952876000000000.
			if (currentTicks < 629952876000000000)
			{
				if (currentTicks < 628543728000000000)
				{
					return new System.DateTime(628543728000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 628676748000000000)
				{
					return new System.DateTime(628676748000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 628858224000000000)
				{
					return new System.DateTime(628858224000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 628991244000000000)
				{
					return new System.DateTime(628991244000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 629172720000000000)
				{
					return new System.DateTime(629172720000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 629305740000000000)
				{
					return new System.DateTime(629305740000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 629493264000000000)
				{
					return new System.DateTime(629493264000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 629620236000000000)
				{
					return new System.DateTime(629620236000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 629807760000000000)
				{
					return new System.DateTime(629807760000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(629952876000000000, System.DateTimeKind.Utc);
			}
			// Ninth block, answering up to 631513260000000000.
			if (currentTicks < 631513260000000000)
			{
				if (currentTicks < 630122256000000000)
				{
					return new System.DateTime(630122256000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 630255276000000000)
				{
					return new System.DateTime(630255276000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 630424656000000000)
				{
					return new System.DateTime(630424656000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 630587916000000000)
				{
					return new System.DateTime(630587916000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 630751248000000000)
				{
					return new System.DateTime(630751248000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 630884268000000000)
				{
					return new System.DateTime(630884268000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 631071792000000000)
				{
					return new System.DateTime(631071792000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 631198764000000000)
				{
					return new System.DateTime(631198764000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 631386288000000000)
				{
					return new System.DateTime(631386288000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(631513260000000000, System.DateTimeKind.Utc);
			}
			// Tenth block, answering up to 633091788000000000.
			if (currentTicks < 633091788000000000)
			{
				if (currentTicks < 631700784000000000)
				{
					return new System.DateTime(631700784000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 631827756000000000)
				{
					return new System.DateTime(631827756000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 632015280000000000)
				{
					return new System.DateTime(632015280000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 632148300000000000)
				{
					return new System.DateTime(632148300000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 632329776000000000)
				{
					return new System.DateTime(632329776000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 632462796000000000)
				{
					return new System.DateTime(632462796000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 632644272000000000)
				{
					return new System.DateTime(632644272000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 632777292000000000)
				{
					return new System.DateTime(632777292000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 632964816000000000)
				{
					return new System.DateTime(632964816000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(633091788000000000, System.DateTimeKind.Utc);
			}
			// Eleventh block, answering up to 634712652000000000.
			if (currentTicks < 634712652000000000)
			{
				if (currentTicks < 633279312000000000)
				{
					return new System.DateTime(633279312000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 633424428000000000)
				{
					return new System.DateTime(633424428000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 633593808000000000)
				{
					return new System.DateTime(633593808000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 633726828000000000)
				{
					return new System.DateTime(633726828000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 633908304000000000)
				{
					return new System.DateTime(633908304000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 634059468000000000)
				{
					return new System.DateTime(634059468000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 634222800000000000)
				{
					return new System.DateTime(634222800000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 634404204000000000)
				{
					return new System.DateTime(634404204000000000, System.DateTimeKind.Utc);
				}
				if (currentTicks < 634494960000000000)
				{
					return new System.DateTime(634494960000000000, System.DateTimeKind.Utc);
				}
				return new System.DateTime(634712652000000000, System.DateTimeKind.Utc);
			}
			// Flat chain for the last five cutoffs that UtcToLocal also tests.
			if (currentTicks < 634821552000000000)
			{
				return new System.DateTime(634821552000000000, System.DateTimeKind.Utc);
			}
			if (currentTicks < 635027148000000000)
			{
				return new System.DateTime(635027148000000000, System.DateTimeKind.Utc);
			}
			if (currentTicks < 635142096000000000)
			{
				return new System.DateTime(635142096000000000, System.DateTimeKind.Utc);
			}
			if (currentTicks < 635341644000000000)
			{
				return new System.DateTime(635341644000000000, System.DateTimeKind.Utc);
			}
			if (currentTicks < 635456592000000000)
			{
				return new System.DateTime(635456592000000000, System.DateTimeKind.Utc);
			}
			// Any input at or after 635456592000000000 gets the fixed instant 642815244000000000.
			return new System.DateTime(642815244000000000, System.DateTimeKind.Utc);
		}

		/// <summary>
		/// Returns the cached UTC table, building it on first use. The outer null test skips the
		/// lock once the field is set. The inner test, under the lock, stops a second build when
		/// two threads both saw null and one of them filled the field while the other waited.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			if (_utcThresholds == null)
			{
				// _lockUtcObj is used only here, so building this table never waits for the local
				// table or ThresholdInfo.
				lock (_lockUtcObj)
				{
					// Checked again under the lock, because another thread may have built and
					// stored the table while this one waited. Without this check the table would
					// be rebuilt and the field replaced.
					if (_utcThresholds == null)
						_utcThresholds = InitializeUtcThresholds();
				}
			}
			// Once built, the same ReadOnlyCollection instance is returned on every call, so all
			// callers share it.
			return _utcThresholds;
		}

		/// <summary>
		/// Builds the UTC table: an ascending series of threshold values, each paired with a
		/// one-element offset list whose seconds carry the same magnitudes the tick methods use.
		/// Entries are appended in ascending order, so position in the result follows value. The
		/// method reads no fields, which is why it can be static.
		/// </summary>
		private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			// Collects entries in the order they are added; that order is what the caller sees.
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			// Each entry gets its own newly allocated offset list. The variable is reassigned
			// before every entry rather than cleared, so no two thresholds are handed the same
			// list object.
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			// Offsets are given in signed seconds with a label. −16966 has the same magnitude as
			// the 169660000000 ticks UtcToLocal subtracts in its earliest spans.
			offsets.Add(new TimeZoneOffset(-16966, "LMT"));
			// The first and smallest value in the table.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1546404166, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-16966, "SMT"));
			threshold = new TimeZoneThreshold(2178247366, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// The −18000 seconds here is the five-hour amount. The table then returns to −16966
			// before its first −14400 entry.
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2382498000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-16966, "SMT"));
			threshold = new TimeZoneThreshold(2451703366, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(2477102400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-16966, "SMT"));
			// This entry and the next are 1034 apart (2734923600 − 2734922566). That is the same
			// length as UtcToLocal's 1034-second five-hour span.
			threshold = new TimeZoneThreshold(2734922566, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2734923600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			// First entry labelled "CLST4". It shares −14400 with the "CLT4" entries, so only the
			// label tells these entries apart.
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			threshold = new TimeZoneThreshold(2753323200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2766546000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			threshold = new TimeZoneThreshold(2784859200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2798082000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			threshold = new TimeZoneThreshold(2816395200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2829618000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			threshold = new TimeZoneThreshold(2847931200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2861154000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			threshold = new TimeZoneThreshold(2879553600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2892776400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			// −14400 at 3200356800 is followed by −18000 at 3205630800. The two values are 5274000
			// apart, the same number of seconds as UtcToLocal's 61-day five-hour span.
			threshold = new TimeZoneThreshold(3200356800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(3205630800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			// −14400 from 3330388800, then at 3334532400 the first −10800 entry, the three-hour
			// amount.
			threshold = new TimeZoneThreshold(3330388800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(3334532400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(3352852800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			// −18000 at 3357259200 is the last five-hour entry. The next value, 4034289600, is
			// 677030400 higher, the number of seconds in UtcToLocal's 7836-day span.
			threshold = new TimeZoneThreshold(3357259200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			// From here the labels alternate between "CLT4" at −14400 and "CLST3" at −10800, up to
			// the final entry.
			threshold = new TimeZoneThreshold(4034289600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4046986800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4067553600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4078436400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4095374400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4108676400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4126824000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4140126000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4158878400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4171575600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4189118400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4203025200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4221777600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4234474800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4253227200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4266529200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4284676800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4297978800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4316126400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4329428400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4348180800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4360878000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4379630400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4392327600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4411080000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4424382000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4442529600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4455831600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4473979200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4487281200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4505428800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4518730800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4537483200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4550180400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4568932800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4581630000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4600382400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			// Spacing between entries varies: 4616103600 − 4600382400 = 15721200, but 4631832000 −
			// 4616103600 = 15728400. So each value is written out literally rather than derived.
			threshold = new TimeZoneThreshold(4616103600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4631832000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4645134000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4663281600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4676583600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4695336000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4708033200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4724366400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4739482800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4758235200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4771537200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4789684800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4802986800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4821134400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4834436400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4852584000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4865886000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4884638400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4897335600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4916088000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4930599600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4947537600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4960839600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4977777600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4994103600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5010436800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5023738800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5042491200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5055188400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5073940800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5086638000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5105390400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5118087600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5136840000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5150142000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5168289600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5181591600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5199739200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5213041200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5231793600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5244490800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5263243200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5277754800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5294692800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5307994800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5326142400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5341258800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5357592000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5375732400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5384808000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5406577200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5417467200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5438026800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5449521600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5469476400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5480971200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5500926000, offsets);
			thresholds.Add(threshold);
			// The last "CLST3" entry, at 5500926000, is followed by a final −10800 entry labelled
			// "CLT3". The seconds stay the same; only the label changes.
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLT3"));
			// The final and largest value; the table has no entry after it.
			threshold = new TimeZoneThreshold(6216836400, offsets);
			thresholds.Add(threshold);
			// Wraps the list without copying it. The list is local to this method, so nothing else
			// can change it afterwards.
			return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		/// <summary>
		/// Same lazy, lock-guarded build as GetUtcThresholds, but for the local table, with its own
		/// field and lock.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			if (_localThresholds == null)
			{
				// _lockLocalObj serialises only this table's first build.
				lock (_lockLocalObj)
				{
					// The second check stops a rebuild when another thread stored the table while
					// this one waited for the lock.
					if (_localThresholds == null)
						_localThresholds = InitializeLocalThresholds();
				}
			}
			// Later calls return the same instance without locking.
			return _localThresholds;
		}

		/// <summary>
		/// Builds the local table. Its values sit below the matching UTC-table values by one of the
		/// offset magnitudes; for example, the first entry is 1546404166 − 16966 = 1546387200. Some
		/// entries carry two offsets, listed in the order added. Ordering and fresh per-entry lists
		/// follow the same rules as the UTC builder.
		/// </summary>
		private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
			List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-16966, "LMT"));
			// 1546387200 is the first UTC value, 1546404166, less 16966.
			ITimeZoneThreshold threshold = new TimeZoneThreshold(1546387200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-16966, "SMT"));
			// 2178229366 is UTC value 2178247366 less 18000.
			threshold = new TimeZoneThreshold(2178229366, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-16966, "SMT"));
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			// This entry carries two offsets, −16966 then −18000. Its value, 2178230400, is
			// 2178247366 less 16966, so it sits 1034 above the single-offset entry before it.
			threshold = new TimeZoneThreshold(2178230400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			// 2382481034 is UTC value 2382498000 less 16966.
			threshold = new TimeZoneThreshold(2382481034, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-16966, "SMT"));
			// 2451688966 is UTC value 2451703366 less 14400.
			threshold = new TimeZoneThreshold(2451688966, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			// 2477085434 is UTC value 2477102400 less 16966.
			threshold = new TimeZoneThreshold(2477085434, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			offsets.Add(new TimeZoneOffset(-16966, "SMT"));
			// Two offsets again, −14400 then −16966, at 2477102400 less 14400, which is 2566 above
			// the previous entry.
			threshold = new TimeZoneThreshold(2477088000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-16966, "SMT"));
			// 2734904566 and 2734905600 are UTC value 2734922566 less 18000 and less 16966; the
			// higher one carries both offsets.
			threshold = new TimeZoneThreshold(2734904566, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-16966, "SMT"));
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2734905600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			// 2734909200 is 2734923600 less 14400, which leaves 3600 between it and the two-offset
			// entry at 2734905600.
			threshold = new TimeZoneThreshold(2734909200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			// 2753305200 and the two-offset 2753308800 both come from UTC value 2753323200, less
			// 18000 and less 14400 respectively.
			threshold = new TimeZoneThreshold(2753305200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2753308800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			// 2766531600 is UTC value 2766546000 less 14400; no two-offset entry sits around this
			// value.
			threshold = new TimeZoneThreshold(2766531600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			threshold = new TimeZoneThreshold(2784841200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2784844800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2798067600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			threshold = new TimeZoneThreshold(2816377200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2816380800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2829603600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			threshold = new TimeZoneThreshold(2847913200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2847916800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2861139600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			threshold = new TimeZoneThreshold(2879535600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLST4"));
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2879539200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(2892762000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			// 3200338800 and the two-offset 3200342400 are UTC value 3200356800 less 18000 and
			// less 14400.
			threshold = new TimeZoneThreshold(3200338800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			threshold = new TimeZoneThreshold(3200342400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			// 3205616400 is UTC value 3205630800 less 14400.
			threshold = new TimeZoneThreshold(3205616400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			// 3330378000 is UTC value 3330388800 less 10800.
			threshold = new TimeZoneThreshold(3330378000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			// 3334518000 and 3334521600 are UTC value 3334532400 less 14400 and less 10800. The
			// higher one carries −10800 and then −14400.
			threshold = new TimeZoneThreshold(3334518000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(3334521600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(3352834800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			// The two-offset entry at 3352838400 pairs −14400 with −18000; it is UTC value
			// 3352852800 less 14400.
			threshold = new TimeZoneThreshold(3352838400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-18000, "CLT5"));
			// 3357244800 is UTC value 3357259200 less 14400.
			threshold = new TimeZoneThreshold(3357244800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			// From 4034278800, which is UTC value 4034289600 less 10800, the table repeats a trio
			// up to 5480960400. The trio is a "CLT4" entry, a "CLST3" entry 14400 below the next
			// UTC value, and a two-offset entry 3600 above that.
			threshold = new TimeZoneThreshold(4034278800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			// 4046972400 is UTC value 4046986800 less 14400, and the next entry, 4046976000, is
			// the same value less 10800.
			threshold = new TimeZoneThreshold(4046972400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4046976000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			// 4067542800 is UTC value 4067553600 less 10800.
			threshold = new TimeZoneThreshold(4067542800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4078422000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4078425600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4095363600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4108662000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4108665600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4126813200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4140111600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4140115200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4158867600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4171561200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4171564800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4189107600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4203010800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4203014400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4221766800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4234460400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4234464000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4253216400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4266514800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4266518400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4284666000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4297964400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4297968000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4316115600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4329414000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4329417600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4348170000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4360863600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4360867200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4379619600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4392313200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4392316800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4411069200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4424367600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4424371200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4442518800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4455817200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4455820800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4473968400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4487266800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4487270400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4505418000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4518716400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4518720000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4537472400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4550166000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4550169600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4568922000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4581615600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4581619200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4600371600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4616089200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4616092800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4631821200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4645119600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4645123200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4663270800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4676569200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4676572800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4695325200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4708018800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4708022400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4724355600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4739468400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4739472000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4758224400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4771522800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4771526400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4789674000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4802972400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4802976000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4821123600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4834422000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4834425600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4852573200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4865871600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4865875200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4884627600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4897321200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4897324800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4916077200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4930585200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4930588800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4947526800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4960825200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4960828800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4977766800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(4994089200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(4994092800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5010426000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5023724400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5023728000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5042480400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5055174000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5055177600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5073930000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5086623600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5086627200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5105379600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5118073200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5118076800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5136829200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5150127600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5150131200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5168278800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5181577200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5181580800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5199728400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5213026800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5213030400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5231782800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5244476400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5244480000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5263232400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5277740400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5277744000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5294682000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5307980400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5307984000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5326131600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5341244400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5341248000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5357581200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5375718000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5375721600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5384797200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5406562800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5406566400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5417456400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5438012400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5438016000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5449510800, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			threshold = new TimeZoneThreshold(5469462000, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5469465600, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-14400, "CLT4"));
			threshold = new TimeZoneThreshold(5480960400, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLST3"));
			// 5500915200 is UTC value 5500926000 less 10800.
			threshold = new TimeZoneThreshold(5500915200, offsets);
			thresholds.Add(threshold);
			offsets = new List<ITimeZoneOffset>();
			offsets.Add(new TimeZoneOffset(-10800, "CLT3"));
			// 6216825600, the last value, is UTC value 6216836400 less 10800.
			threshold = new TimeZoneThreshold(6216825600, offsets);
			thresholds.Add(threshold);
			// Same read-only wrapper as the UTC builder; the underlying list never leaves this
			// method.
			return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
		}

		/// <summary>
		/// Cached TimeZoneThresholdInfo, created on the first read of ThresholdInfo and kept for
		/// the instance's lifetime.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj;
		/// <summary>
		/// Lazily creates one TimeZoneThresholdInfo, hands it this converter, and returns that same
		/// object on every later read. It is double-checked like the table getters, under its own
		/// lock.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				if (_infoObj == null)
				{
					// _lockInfoObj is separate from the table locks, so creating the info object
					// does not wait on a table build that is in progress.
					lock (_lockInfoObj)
					{
						// Checked again under the lock so that two racing first reads end up with
						// a single shared object.
						if (_infoObj == null)
							_infoObj = new TimeZoneThresholdInfo(this);
					}
				}
				return _infoObj;
			}
		}

		/// <summary>
		/// Fixed identifier "97", the same digits as the class name's suffix; no member of this
		/// class reads it.
		/// </summary>
		public string TimeZoneId { get { return "97"; } }

		/// <summary>
		/// Fixed zone name string; no member of this class reads it, so it has no effect on any
		/// conversion.
		/// </summary>
		public string TimeZoneName { get { return "America/Santiago"; } }

		/// <summary>
		/// Lock for the UTC table. Field initializers run before any instance member can be called,
		/// so the object exists even though it is declared after the code that locks on it. Being
		/// readonly, it never changes identity.
		/// </summary>
		private readonly object _lockUtcObj = new object();
		/// <summary>
		/// Lock for the local table, used only by GetLocalThresholds.
		/// </summary>
		private readonly object _lockLocalObj = new object();
		/// <summary>
		/// Lock for ThresholdInfo, used only by its getter.
		/// </summary>
		private readonly object _lockInfoObj = new object();

	}

}
