/*
 * Converts instants between UTC and this zone's wall-clock time using hard-coded tick ranges, and
 * publishes the same transitions as two lazily built threshold tables. UtcToLocal, LocalToUtc and
 * GetNextDSTChange each read the input's Ticks and walk a ladder of ascending constants: outer
 * tests pick a block, inner tests pick an interval, and the branch then adds or subtracts a fixed
 * offset or returns a bound. GetUtcThresholds and GetLocalThresholds build their read-only lists
 * on the first call, each under its own lock, and ThresholdInfo wraps the converter itself on
 * first use. The tick constants and the tables' second counts describe the same transitions, so
 * editing one side alone makes them disagree.
 */
using System; // Needed for the DateTime types
using System.Collections.Generic;
using System.Collections.ObjectModel; // Needed to create collections that are naturally read only

namespace DorroRio.TimeZone
{
	/// <summary>
	/// Its only mutable state is the three caches below. They are instance fields filled by static
	/// builders, so each instance builds and keeps its own copy of each table on first request and
	/// does not share it with other instances. The conversion and table members are implemented
	/// explicitly, so callers reach them only through an ITimeConverter or
	/// ITimeZoneThresholdInfoProvider reference. TimeZoneId and TimeZoneName are public.
	/// </summary>
	internal sealed class Converter73 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Each cache has its own lock object, so a thread building the UTC table does not hold up
		/// one building the local table or the info object. The objects are private and are used
		/// only in lock statements in this class, so no outside code can lock on them.
		/// </summary>
		private readonly Object _lockUtcObj = new Object();
		private readonly Object _lockLocalObj = new Object();
		private readonly Object _lockInfoObj = new Object();

		/// <summary>
		/// Null until GetUtcThresholds first runs, then set once and never replaced.
		/// _localThresholds follows the same rule through GetLocalThresholds.
		/// </summary>
		private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
		private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
		/// <summary>
		/// Null until the ThresholdInfo getter first runs; after that every read returns the same
		/// object.
		/// </summary>
		private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// Fixed identifier string. It reads no state, so every instance reports the same value.
        /// </summary>
        public string TimeZoneId { get { return "73"; } }
        /// <summary>
        /// Fixed zone name string, likewise independent of any instance state.
        /// </summary>
        public string TimeZoneName { get { return "America/Belize"; } }

		/// <summary>
		/// Finds the interval whose upper bound is the first constant greater than the input's tick
		/// count and subtracts that interval's offset, so a value equal to a bound takes the offset
		/// of the interval that starts there. Traced: 622600000000000000 passes every block test,
		/// lands in the trailing chain, is below 622652148000000000 and becomes 622600000000000000
		/// - 180000000000 = 622599820000000000. LocalToUtc maps that result back to the input.
		/// Every branch returns DateTimeKind.Unspecified, so the result is a plain wall-clock
		/// reading and is not tied to the machine's zone.
		/// </summary>
		DateTime ITimeConverter.UtcToLocal(DateTime utc)
		{
            // Kind is never consulted, so a value marked Local or Unspecified is treated as if its
            // ticks were UTC.
            long utcTicks = utc.Ticks;

			// Six blocks of up to ten intervals each, then a trailing chain. An input is compared
			// against its own block's bounds instead of against every bound in turn.
			if ( utcTicks < 606244806000000000L )
			{
				// Before 603130963680000000 the offset is 211680000000 ticks, which is 21168
				// seconds or 5 h 52 min 48 s, the LMT offset that heads the UTC table.
				if ( utcTicks < 603130963680000000L )
				{
					// Math.Max keeps the result at tick 0 or above, because DateTime rejects
					// negative tick counts. An input below 211680000000 ticks, such as
					// 100000000000, would otherwise go negative; here it maps to 0.
					return (new DateTime(Math.Max((utcTicks - 211680000000L), 0L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 604946232000000000L )
				{
					// 216000000000 ticks is 21600 seconds, six hours. This range applies from
					// 603130963680000000 up to, but not including, 604946232000000000.
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 605186424000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 605295270000000000L )
				{
					// 198000000000 ticks is 19800 seconds, five and a half hours. At the bound
					// 605186424000000000 the local reading jumps: one tick earlier yields
					// 605186207999999999 and the bound itself yields 605186226000000000, so this
					// method never produces the readings in between.
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 605500920000000000L )
				{
					// At 605295270000000000 the offset returns to six hours. One tick earlier
					// yields 605295071999999999 and the bound yields 605295054000000000, so every
					// local reading in that 18000000000-tick band (half an hour) is produced
					// twice. LocalToUtc resolves the band to the five-and-a-half-hour offset.
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 605615814000000000L )
				{
					// From here on the ranges keep alternating between the six-hour and
					// five-and-a-half-hour offsets. Each branch covers inputs from the previous
					// bound up to, but not including, its own.
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 605815416000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 605930310000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 606129912000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else
				{
					// Last interval of the first block. It runs to the block bound
					// 606244806000000000 with the five-and-a-half-hour offset.
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
			}
			else if ( utcTicks < 607823334000000000L )
			{
				// The second block continues from 606244806000000000, where the six-hour offset
				// resumes, and keeps the same alternation up to 607823334000000000.
				if ( utcTicks < 606450456000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 606559302000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 606764952000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 606873798000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 607079448000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 607194342000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 607393944000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 607508838000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 607708440000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else
				{
					// Closes the second block with five and a half hours from 607708440000000000
					// up to 607823334000000000.
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
			}
			else if ( utcTicks < 609401862000000000L )
			{
				// The third block repeats the pattern between 607823334000000000 and
				// 609401862000000000, beginning with six hours.
				if ( utcTicks < 608022936000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 608137830000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 608343480000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 608452326000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 608657976000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 608766822000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 608972472000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 609087366000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 609286968000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
			}
			else if ( utcTicks < 610980390000000000L )
			{
				// The fourth block covers 609401862000000000 up to 610980390000000000 and again
				// opens with the six-hour offset.
				if ( utcTicks < 609601464000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 609716358000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 609922008000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 610030854000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 610236504000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 610345350000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 610551000000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 610659846000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 610865496000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
			}
			else if ( utcTicks < 612558918000000000L )
			{
				// The fifth block runs to 612558918000000000. Its last interval, at 237, uses five
				// and a half hours.
				if ( utcTicks < 611179992000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 611294886000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 611494488000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 611609382000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 611815032000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 611923878000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 612129528000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 612238374000000000L )
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
				else if ( utcTicks < 612444024000000000L )
				{
					return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
				}
				else
				{
					return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
				}
			}
            else if (utcTicks < 622595160000000000L)
            {
                // The last block starts at 612558918000000000 with six hours. One more half-hour
                // interval ends at 612873414000000000, and then six hours applies across the long
                // stretch that follows.
                if (utcTicks < 612758520000000000L)
                {
                    return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
                }
                else if (utcTicks < 612873414000000000L)
                {
                    return (new DateTime((utcTicks - 198000000000L), DateTimeKind.Unspecified));
                }
                else if (utcTicks < 622595160000000000L)
                {
                    // The test just above repeats the block bound, so inside this block it always
                    // holds and every path through the block returns.
                    return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
                }
            }
			// Reached only for inputs at or above 622595160000000000, because every block above
			// returns on all of its paths.
			if ( utcTicks < 622652148000000000L )
			{
				// 180000000000 ticks is 18000 seconds, five hours. It is used only here and at
				// 265, first from 622595160000000000 up to 622652148000000000.
				return (new DateTime((utcTicks - 180000000000L), DateTimeKind.Unspecified));
			}
			else if ( utcTicks < 625446360000000000L )
			{
				// Six hours between the two five-hour intervals, up to 625446360000000000.
				return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
			}
			else if ( utcTicks < 625494708000000000L )
			{
				// Second five-hour interval, from 625446360000000000 up to 625494708000000000.
				return (new DateTime((utcTicks - 180000000000L), DateTimeKind.Unspecified));
			}
			else
			{
				// Six hours for every later input. Here the input is at least 625494708000000000,
				// so subtracting 216000000000 cannot go below zero, and unlike the first range no
				// clamp is applied.
				return (new DateTime((utcTicks - 216000000000L), DateTimeKind.Unspecified));
			}
        }

		/// <summary>
		/// Mirrors UtcToLocal in local ticks. Each bound is a UTC transition minus the offset that
		/// follows it, so the transition 605186424000000000 becomes the local bound
		/// 605186424000000000 - 198000000000 = 605186226000000000. At each half-hour or one-hour
		/// set-back, a second bound (the transition minus the earlier offset) follows the first,
		/// and the band between them keeps the earlier offset. Readings skipped by a forward jump
		/// also keep the earlier offset. Every branch returns DateTimeKind.Utc.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
            // Kind is ignored, so any DateTime, even one already marked Utc, is read as a
            // wall-clock reading in this zone and shifted.
            long localTicks = local.Ticks;

			// Blocks here end at different points than in UtcToLocal because every bound is
			// shifted by an offset. The bound 605930094000000000 is the first of a set-back pair
			// whose partner, 605930112000000000, is tested in the next block. Both sides give five
			// and a half hours, so splitting the pair across blocks changes no result.
			if ( localTicks < 605930094000000000L )
			{
				// The LMT bound is 603130963680000000 - 216000000000. It uses the following
				// six-hour offset, not the 211680000000-tick LMT offset. Readings from
				// 603130747680000000 up to 603130752000000000 (432 seconds that occurred under
				// both offsets) therefore take six hours.
				if ( localTicks < 603130747680000000L )
				{
					// Adds the LMT offset back, the inverse of the subtraction in UtcToLocal's
					// first range.
					return (new DateTime((localTicks + 211680000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 604946016000000000L )
				{
					// Six hours up to 604946016000000000, which is 604946232000000000 -
					// 216000000000. The next range keeps the same offset, matching the CST-to-CST
					// split in UtcToLocal.
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 605186226000000000L )
				{
					// The bound 605186226000000000 is the transition 605186424000000000 minus the
					// five and a half hours that follow. Readings in the skipped band from
					// 605186208000000000 land here and get six hours: 605186217000000000 +
					// 216000000000 = 605186433000000000, which is 9000000000 ticks past the UTC
					// transition.
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 605295054000000000L )
				{
					// Five and a half hours up to 605295054000000000, the transition
					// 605295270000000000 minus six hours.
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 605295072000000000L )
				{
					// The set-back partner bound, 605295072000000000, is the same transition minus
					// five and a half hours. The 18000000000-tick band between the two bounds
					// holds readings that occurred twice, and it keeps five and a half hours,
					// which places them before the transition: 605295060000000000 + 198000000000 =
					// 605295258000000000.
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 605500722000000000L )
				{
					// Six hours until the next forward jump. After this the sequence repeats: six
					// hours, five and a half hours, then the set-back band at five and a half
					// hours.
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 605615598000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 605615616000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 605815218000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
			}
			else if ( localTicks < 606873600000000000L )
			{
				// Partner of the pair that starts at the previous block bound. It still gives five
				// and a half hours, so the band stays whole.
				if ( localTicks < 605930112000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 606129714000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 606244590000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 606244608000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 606450258000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 606559086000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 606559104000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 606764754000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else
				{
					// The set-back pair here collapses into the single block bound
					// 606873600000000000, which is 606873798000000000 minus five and a half hours.
					// The band just before it takes five and a half hours either way, so a first
					// bound is not needed.
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
			}
			else if ( localTicks < 608022738000000000L )
			{
				// The third block starts with six hours up to 607079250000000000, which is the
				// transition 607079448000000000 minus five and a half hours.
				if ( localTicks < 607079250000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 607194126000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 607194144000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 607393746000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 607508622000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 607508640000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 607708242000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 607823118000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 607823136000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else
				{
					// Six hours up to the block bound 608022738000000000, which is
					// 608022936000000000 minus five and a half hours, so the skipped half hour
					// there also takes six hours.
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
			}
			else if ( localTicks < 609087150000000000L )
			{
				// This block opens with five and a half hours up to 608137614000000000, the
				// transition 608137830000000000 minus six hours. Its partner bound,
				// 608137632000000000, follows at once.
				if ( localTicks < 608137614000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 608137632000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 608343282000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 608452110000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 608452128000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 608657778000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 608766606000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 608766624000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 608972274000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
			}
			else if ( localTicks < 610030656000000000L )
			{
				// The partner of the block bound 609087150000000000, split across blocks like the
				// pair at 277. Both sides give five and a half hours.
				if ( localTicks < 609087168000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 609286770000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 609401646000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 609401664000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 609601266000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 609716142000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 609716160000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 609921810000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else
				{
					// The block bound 610030656000000000 is 610030854000000000 minus five and a
					// half hours, so this else covers both the normal interval and the set-back
					// band.
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
			}
            else if (localTicks < 611179794000000000L)
            {
                if (localTicks < 610236306000000000L)
                {
                    return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 610345134000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 610345152000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 610550802000000000L)
                {
                    return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 610659630000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 610659648000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 610865298000000000L)
                {
                    return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 610980174000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 610980192000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else
                {
                    // Six hours up to 611179794000000000, which is 611179992000000000 minus five
                    // and a half hours.
                    return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
                }
            }
			else if ( localTicks < 612238158000000000L )
			{
                // Five and a half hours up to 611294670000000000. The partner bound,
                // 611294688000000000, follows, and the band between them keeps the same offset.
                if (localTicks < 611294670000000000L)
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 611294688000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 611494290000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 611609166000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 611609184000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 611814834000000000L )
				{
					return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
				}
				else if ( localTicks < 611923662000000000L )
				{
					return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
				}
                else if (localTicks < 611923680000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 612129330000000000L)
                {
                    return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
                }
                else
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
			}
            else if (localTicks < 622651968000000000L)
            {
                // Partner of the block bound 612238158000000000. Together they bracket the
                // 18000000000-tick band produced by the set-back at 612238374000000000.
                if (localTicks < 612238176000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 612443826000000000L)
                {
                    return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 612558702000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 612558720000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 612758322000000000L)
                {
                    return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 612873198000000000L)
                {
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 612873216000000000L)
                {
                    // Last half-hour set-back band, ending at 612873216000000000, which is
                    // 612873414000000000 minus five and a half hours.
                    return (new DateTime((localTicks + 198000000000L), DateTimeKind.Utc));
                }
                else if (localTicks < 622594980000000000L)
                {
                    // Six hours up to 622594980000000000, the transition 622595160000000000 minus
                    // the five hours that follow. The skipped hour, from 622594944000000000,
                    // therefore takes six hours.
                    return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
                }

                // Five hours for readings from 622594980000000000 up to the block bound
                // 622651968000000000, which is 622652148000000000 - 180000000000. This range also
                // contains the repeated hour from 622651932000000000, so those readings map before
                // the transition.
                return (new DateTime((localTicks + 180000000000L), DateTimeKind.Utc));

            }
			else if ( localTicks < 625446180000000000L )
			{
				// Six hours up to 625446180000000000, the transition 625446360000000000 minus five
				// hours.
				return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
			}
			else if ( localTicks < 625494492000000000L )
			{
				// Five hours up to 625494492000000000, the transition 625494708000000000 minus six
				// hours.
				return (new DateTime((localTicks + 180000000000L), DateTimeKind.Utc));
			}
			else if ( localTicks < 625494528000000000L )
			{
				// The one-hour set-back band, 36000000000 ticks wide between 625494492000000000
				// and 625494528000000000. It keeps five hours, like the band at 605.
				return (new DateTime((localTicks + 180000000000L), DateTimeKind.Utc));
			}
			else
			{
				// Six hours for every later reading. This is the inverse of UtcToLocal's final
				// branch.
				return (new DateTime((localTicks + 216000000000L), DateTimeKind.Utc));
			}
		}

		/// <summary>
		/// Returns, with DateTimeKind.Utc, the first bound in its ladder that is strictly greater
		/// than the input. Each bound is a point where UtcToLocal's offset changes, except the
		/// final fallback value. An input equal to a bound gets the next one: 605186424000000000
		/// fails its own test and returns 605295270000000000. The CST-to-CST split at
		/// 604946232000000000 is not among the bounds.
		/// </summary>
		DateTime ITimeConverter.GetNextDSTChange(DateTime current)
		{
			// Non-UTC input is read as this zone's wall-clock time through LocalToUtc, so even a
			// Local value is not interpreted in the machine's zone. Traced: an Unspecified
			// 605186217000000000 becomes 605186433000000000, and the result is 605295270000000000.
			// The cast is required because LocalToUtc is an explicit interface member.
			if ( current.Kind != DateTimeKind.Utc ) current = ((ITimeConverter)this).LocalToUtc(current);
			long utcCurrentTicks = current.Ticks;

			// Blocks end on transitions, so a block's final else returns the block bound itself.
			if ( utcCurrentTicks < 606450456000000000L )
			{
				if ( utcCurrentTicks < 603130963680000000L )
				{
					// Inputs before the first transition get the end of the LMT range.
					return (new DateTime(603130963680000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 605186424000000000L )
				{
					// Inputs from 603130963680000000 get 605186424000000000 directly, skipping the
					// split at 604946232000000000 because the offset is six hours on both sides of
					// it.
					return (new DateTime(605186424000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 605295270000000000L )
				{
					return (new DateTime(605295270000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 605500920000000000L )
				{
					return (new DateTime(605500920000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 605615814000000000L )
				{
					return (new DateTime(605615814000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 605815416000000000L )
				{
					return (new DateTime(605815416000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 605930310000000000L )
				{
					return (new DateTime(605930310000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 606129912000000000L )
				{
					return (new DateTime(606129912000000000L, DateTimeKind.Utc));
				}
                else if (utcCurrentTicks < 606244806000000000L)
                {
                    return (new DateTime(606244806000000000L, DateTimeKind.Utc));
                }
                else
                {
                    // Inputs from 606244806000000000 up to the block bound get that bound,
                    // 606450456000000000.
                    return (new DateTime(606450456000000000L, DateTimeKind.Utc));
                }
			}
			else if ( utcCurrentTicks < 608022936000000000L )
			{
				if ( utcCurrentTicks < 606559302000000000L )
				{
					return (new DateTime(606559302000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 606764952000000000L )
				{
					return (new DateTime(606764952000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 606873798000000000L )
				{
					return (new DateTime(606873798000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 607079448000000000L )
				{
					return (new DateTime(607079448000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 607194342000000000L )
				{
					return (new DateTime(607194342000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 607393944000000000L )
				{
					return (new DateTime(607393944000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 607508838000000000L )
				{
					return (new DateTime(607508838000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 607708440000000000L )
				{
					return (new DateTime(607708440000000000L, DateTimeKind.Utc));
				}
                else if (utcCurrentTicks < 607823334000000000L)
                {
                    return (new DateTime(607823334000000000L, DateTimeKind.Utc));
                }
                else
                {
                    // Same closing rule: inputs from 607823334000000000 get 608022936000000000.
                    return (new DateTime(608022936000000000L, DateTimeKind.Utc));
                }
			}
			else if ( utcCurrentTicks < 609601464000000000L )
			{
				if ( utcCurrentTicks < 608137830000000000L )
				{
					return (new DateTime(608137830000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 608343480000000000L )
				{
					return (new DateTime(608343480000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 608452326000000000L )
				{
					return (new DateTime(608452326000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 608657976000000000L )
				{
					return (new DateTime(608657976000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 608766822000000000L )
				{
					return (new DateTime(608766822000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 608972472000000000L )
				{
					return (new DateTime(608972472000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 609087366000000000L )
				{
					return (new DateTime(609087366000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 609286968000000000L )
				{
					return (new DateTime(609286968000000000L, DateTimeKind.Utc));
				}
                else if (utcCurrentTicks < 609401862000000000L)
                {
                    return (new DateTime(609401862000000000L, DateTimeKind.Utc));
                }
                else
                {
                    // Inputs from 609401862000000000 get the block bound 609601464000000000.
                    return (new DateTime(609601464000000000L, DateTimeKind.Utc));
                }
			}
			else if ( utcCurrentTicks < 611179992000000000L )
			{
				if ( utcCurrentTicks < 609716358000000000L )
				{
					return (new DateTime(609716358000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 609922008000000000L )
				{
					return (new DateTime(609922008000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 610030854000000000L )
				{
					return (new DateTime(610030854000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 610236504000000000L )
				{
					return (new DateTime(610236504000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 610345350000000000L )
				{
					return (new DateTime(610345350000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 610551000000000000L )
				{
					return (new DateTime(610551000000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 610659846000000000L )
				{
					return (new DateTime(610659846000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 610865496000000000L )
				{
					return (new DateTime(610865496000000000L, DateTimeKind.Utc));
				}
                else if (utcCurrentTicks < 610980390000000000L)
                {
                    return (new DateTime(610980390000000000L, DateTimeKind.Utc));
                }
                else
                {
                    // Inputs from 610980390000000000 get 611179992000000000.
                    return (new DateTime(611179992000000000L, DateTimeKind.Utc));
                }
			}
			else if ( utcCurrentTicks < 612758520000000000L )
			{
				if ( utcCurrentTicks < 611294886000000000L )
				{
					return (new DateTime(611294886000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 611494488000000000L )
				{
					return (new DateTime(611494488000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 611609382000000000L )
				{
					return (new DateTime(611609382000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 611815032000000000L )
				{
					return (new DateTime(611815032000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 611923878000000000L )
				{
					return (new DateTime(611923878000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 612129528000000000L )
				{
					return (new DateTime(612129528000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 612238374000000000L )
				{
					return (new DateTime(612238374000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 612444024000000000L )
				{
					return (new DateTime(612444024000000000L, DateTimeKind.Utc));
				}
				else if ( utcCurrentTicks < 612558918000000000L )
				{
					return (new DateTime(612558918000000000L, DateTimeKind.Utc));
				}
                else
                {
                    // Inputs from 612558918000000000 get 612758520000000000, the start of the
                    // final half-hour interval.
                    return (new DateTime(612758520000000000L, DateTimeKind.Utc));
                }
			}
            // Reached only for inputs at or above 612758520000000000, because every block above
            // returns on all paths.
            if (utcCurrentTicks < 612873414000000000L)
            {
                return (new DateTime(612873414000000000L, DateTimeKind.Utc));
            }
            else if (utcCurrentTicks < 622595160000000000L)
            {
                // A single answer covers the whole six-hour stretch from 612873414000000000 up to
                // 622595160000000000.
                return (new DateTime(622595160000000000L, DateTimeKind.Utc));
            }
            else if (utcCurrentTicks < 622652148000000000L)
            {
                // Inside the first five-hour interval the next change is its end,
                // 622652148000000000.
                return (new DateTime(622652148000000000L, DateTimeKind.Utc));
            }
			else if ( utcCurrentTicks < 625446360000000000L )
			{
				return (new DateTime(625446360000000000L, DateTimeKind.Utc));
			}
			else if ( utcCurrentTicks < 625494708000000000L )
			{
				// Inside the second five-hour interval the next change is 625494708000000000.
				return (new DateTime(625494708000000000L, DateTimeKind.Utc));
			}
			else
			{
				// Every input at or above 625494708000000000 gets this value. It equals the last
				// UTC table threshold, 6216847200, shifted as described at
				// InitializeUtcThresholds. For inputs beyond it, the returned instant is at or
				// before the input.
				return (new DateTime(642815352000000000L, DateTimeKind.Utc));
			}
		}

		/// <summary>
		/// Double-checked lazy initialization. The unlocked null test lets every call after the
		/// first return without taking the lock. The second test inside the lock stops a thread
		/// that waited behind the builder from building the list again. All callers on one instance
		/// receive the same collection object.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			if ( _utcThresholds == null )
			{
				lock(_lockUtcObj)
				{
					if ( _utcThresholds == null )
					{
						// The field is assigned only after the builder returns, so if the builder
						// threw, the field would stay null and the next call would try again.
						_utcThresholds = InitializeUtcThresholds();
					}
				}
			}

			return _utcThresholds;
		}

		/// <summary>
		/// Builds the table in ascending order, one offset per entry, each entry naming the offset
		/// in effect up to its threshold. Adding 58064688000 seconds to a threshold and multiplying
		/// by 10000000 gives the matching tick bound in UtcToLocal: 2248408368 becomes
		/// 603130963680000000, and 2429935200 becomes 604946232000000000. Multiplying offsetSeconds
		/// by 10000000 likewise gives the tick offsets, so -21600 matches 216000000000.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
		{
			// The list is referenced only here and is then wrapped by the ReadOnlyCollection, so
			// its contents cannot change after this method returns.
			var thresholdSet = new List<ITimeZoneThreshold>();

			var offsetSet = new List<ITimeZoneOffset>();
            // -21168 seconds matches the 211680000000-tick offset of UtcToLocal's first range.
            offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21168, abbreviation: "LMT"));
			ITimeZoneThreshold threshold = new TimeZoneThreshold(utcThreshold: 2248408368, offsets: offsetSet);
			thresholdSet.Add(threshold);

			// A new list is created for every entry instead of clearing and refilling one, so no
			// two thresholds are handed the same list instance.
			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2429935200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// A second CST entry with the same offset. This is the split at 604946232000000000
			// that UtcToLocal keeps and GetNextDSTChange skips.
			threshold = new TimeZoneThreshold(utcThreshold: 2453954400, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			// -19800 seconds is the five-and-a-half-hour offset. From here on, CHDT5H and CST
			// entries alternate, each pair bracketing one half-hour interval such as 2453954400 to
			// 2464839000.
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2464839000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2485404000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2496893400, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2516853600, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2528343000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2548303200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2559792600, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2580357600, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2591242200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2611807200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2622691800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2643256800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2654746200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2674706400, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2686195800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2706156000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2717645400, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2737605600, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2749095000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2769660000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2780544600, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2801109600, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2811994200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2832559200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2844048600, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2864008800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2875498200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2895458400, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2906947800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2927512800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2938397400, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2958962400, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 2969847000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 2990412000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 3001296600, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 3021861600, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 3033351000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 3053311200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 3064800600, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 3084760800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 3096250200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 3116815200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 3127699800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 3148264800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 3159149400, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 3179714400, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			threshold = new TimeZoneThreshold(utcThreshold: 3191203800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 3211164000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			// Last half-hour entry, ending at 3222653400, which matches the tick bound
			// 612873414000000000.
			threshold = new TimeZoneThreshold(utcThreshold: 3222653400, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// The long CST stretch ends at 4194828000, matching 622595160000000000.
			threshold = new TimeZoneThreshold(utcThreshold: 4194828000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			// -18000 seconds is the five-hour offset used by UtcToLocal at 257 and 265.
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -18000, abbreviation: "CDT"));
			threshold = new TimeZoneThreshold(utcThreshold: 4200526800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			threshold = new TimeZoneThreshold(utcThreshold: 4479948000, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -18000, abbreviation: "CDT"));
			// Second five-hour entry, ending at 4484782800, which matches 625494708000000000.
			threshold = new TimeZoneThreshold(utcThreshold: 4484782800, offsets: offsetSet);
			thresholdSet.Add(threshold);

			offsetSet = new List<ITimeZoneOffset>();
			offsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// The final entry's threshold, 6216847200, is the value GetNextDSTChange returns for
			// the latest inputs.
			threshold = new TimeZoneThreshold(utcThreshold: 6216847200, offsets: offsetSet);
			thresholdSet.Add(threshold);

			return new ReadOnlyCollection<ITimeZoneThreshold>(thresholdSet);
		}

		/// <summary>
		/// Same double-checked pattern as GetUtcThresholds, with its own lock and field, so each
		/// table is built independently of the other.
		/// </summary>
		IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
		{
			if ( _localThresholds == null )
			{
				lock(_lockLocalObj)
				{
					if ( _localThresholds == null )
					{
						// Runs inside the lock, so concurrent first callers on one instance see a
						// single build.
						_localThresholds = InitializeLocalThresholds();
					}
				}
			}

			return _localThresholds;
		}

		/// <summary>
		/// Local thresholds are UTC thresholds plus the offset that follows: 2464839000 - 21600 =
		/// 2464817400. Where the clock is set back by half an hour or an hour, an extra two-offset
		/// entry at the UTC threshold plus the earlier offset (2464839000 - 19800 = 2464819200)
		/// covers the repeated readings. Adding 58064688000 and scaling by 10000000 gives
		/// LocalToUtc's bounds; 2464817400 becomes 605295054000000000.
		/// </summary>
		private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
		{
			var localThresholdSet = new List<ITimeZoneThreshold>();

			var localOffsetSet = new List<ITimeZoneOffset>();
            localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21168, abbreviation: "LMT"));
			// 2248386768 is 2248408368 - 21600, using the following CST offset, which matches
			// LocalToUtc's first bound, 603130747680000000.
			ITimeZoneThreshold localThreshold = new TimeZoneThreshold(utcThreshold: 2248386768, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			// . Local Fallback - applicable Standard Offset is already covered in interval
			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// 2429913600 is 2429935200 - 21600, the second of the two CST boundaries.
			localThreshold = new TimeZoneThreshold(utcThreshold: 2429913600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// 2453934600 is 2453954400 - 19800. This CST interval therefore runs through the
			// skipped half hour, just as LocalToUtc gives those readings six hours.
			localThreshold = new TimeZoneThreshold(utcThreshold: 2453934600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			// . Spring Forward
			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			// 2464817400 ends the normal CHDT5H interval at the UTC transition minus the six hours
			// that follow.
			localThreshold = new TimeZoneThreshold(utcThreshold: 2464817400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			// . Local Fall Back - applicable Standard Offset is not already covered in interval
			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// The daylight offset is listed first, which is the offset LocalToUtc applies to this
			// 1800-second band. The standard offset follows as the second valid reading.
			localThreshold = new TimeZoneThreshold(utcThreshold: 2464819200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// 2485384200 is 2485404000 - 19800, so this interval again absorbs the skipped half
			// hour before the next daylight period.
			localThreshold = new TimeZoneThreshold(utcThreshold: 2485384200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			// 2496871800 is 2496893400 - 21600, the start of the next repeated half hour.
			localThreshold = new TimeZoneThreshold(utcThreshold: 2496871800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// Its partner, 2496873600, is 2496893400 - 19800. The pair is 1800 seconds apart, like
			// every later half-hour pair.
			localThreshold = new TimeZoneThreshold(utcThreshold: 2496873600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2516833800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2528321400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2528323200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2548283400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2559771000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2559772800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2580337800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2591220600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2591222400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2611787400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2622670200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2622672000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2643237000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2654724600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2654726400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2674686600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2686174200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2686176000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2706136200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2717623800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2717625600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2737585800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2749073400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2749075200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2769640200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2780523000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2780524800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2801089800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2811972600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// Each later set-back repeats this pair: 2811972600 and 2811974400 both come from the
			// UTC threshold 2811994200.
			localThreshold = new TimeZoneThreshold(utcThreshold: 2811974400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2832539400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2844027000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2844028800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2863989000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2875476600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2875478400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2895438600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2906926200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2906928000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2927493000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2938375800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2938377600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2958942600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2969825400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2969827200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 2990392200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3001275000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3001276800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3021841800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3033329400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3033331200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3053291400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3064779000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3064780800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3084741000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3096228600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3096230400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3116795400, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3127678200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3127680000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3148245000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3159127800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3159129600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3179694600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3191182200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3191184000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3211144200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localThreshold = new TimeZoneThreshold(utcThreshold: 3222631800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -19800, abbreviation: "CHDT5H"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// Last two-offset half-hour entry, ending at 3222633600, which is 3222653400 - 19800.
			localThreshold = new TimeZoneThreshold(utcThreshold: 3222633600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// 4194810000 is 4194828000 - 18000. The following five-hour offset sets the bound, so
			// the skipped hour lies inside this CST interval.
			localThreshold = new TimeZoneThreshold(utcThreshold: 4194810000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -18000, abbreviation: "CDT"));
			// 4200505200 is 4200526800 - 21600, the start of the repeated hour.
			localThreshold = new TimeZoneThreshold(utcThreshold: 4200505200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			// . Local Fall Back - applicable Standard Offset is not already covered in interval
			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -18000, abbreviation: "CDT"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// This band runs from 4200505200 to 4200508800, 3600 seconds, twice the half-hour
			// bands above, because the two offsets differ by 3600 seconds. LocalToUtc gives it
			// five hours.
			localThreshold = new TimeZoneThreshold(utcThreshold: 4200508800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// 4479930000 is 4479948000 - 18000, again absorbing the skipped hour.
			localThreshold = new TimeZoneThreshold(utcThreshold: 4479930000, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -18000, abbreviation: "CDT"));
			// 4484761200 is 4484782800 - 21600.
			localThreshold = new TimeZoneThreshold(utcThreshold: 4484761200, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -18000, abbreviation: "CDT"));
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// Second one-hour band, ending at 4484764800, which is 4484782800 - 18000.
			localThreshold = new TimeZoneThreshold(utcThreshold: 4484764800, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			localOffsetSet = new List<ITimeZoneOffset>();
			localOffsetSet.Add(new TimeZoneOffset(offsetSeconds: -21600, abbreviation: "CST"));
			// The final local threshold, 6216825600, is the last UTC threshold minus six hours.
			localThreshold = new TimeZoneThreshold(utcThreshold: 6216825600, offsets: localOffsetSet);
			localThresholdSet.Add(localThreshold);

			// Wrapping the only reference to the list keeps the returned table unchangeable
			// through it.
			return new ReadOnlyCollection<ITimeZoneThreshold>(localThresholdSet);
		}

		/// <summary>
		/// Lazily creates one TimeZoneThresholdInfo per converter under its own lock, using the
		/// same double-checked pattern as the threshold getters.
		/// </summary>
		TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
		{
			get
			{
				if ( _infoObj == null )
				{
					lock(_lockInfoObj)
					{
						if ( _infoObj == null )
						{
							// The converter hands itself to the info object, so that object is
							// bound to this instance's threshold tables rather than to a shared
							// copy.
							_infoObj = new TimeZoneThresholdInfo( this ); // Run deferred and isolated from type initialization (lazy init/no beforefieldinit)
						}
					}
				}

				// After the first call this returns the cached object without taking the lock.
				return _infoObj;
			}
		}

	} // End of class
} // End of namespace
