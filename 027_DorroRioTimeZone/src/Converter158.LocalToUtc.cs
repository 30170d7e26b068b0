/*
 * Converts a wall-clock DateTime to a UTC DateTime by walking a hard-coded decision tree of tick
 * thresholds and applying the offset stored for the range the input falls in. Outer if/else tests
 * split the tick line into coarse ranges, and most of these hold a flat chain of finer thresholds
 * tested in ascending order, so the first test that passes picks the range. Only four adjustments
 * occur: add 8,840,000,000 ticks (884 seconds, that is 14 minutes 44 seconds), change nothing,
 * subtract one hour (36,000,000,000 ticks) or subtract two hours (72,000,000,000 ticks). The
 * method keeps no state and reads nothing but the input's Ticks, so calls may come in any order
 * and from any thread.
 */
using System;

namespace DorroRio.TimeZone
{
	internal sealed partial class Converter158 : ITimeConverter, ITimeZoneThresholdInfoProvider
	{
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an ITimeConverter
		/// reference. The result is local.Ticks minus the local offset of the matched range, tagged
		/// DateTimeKind.Utc. Every valid input yields a valid DateTime. The one branch that adds
		/// ticks is taken only below 599581448840000000, far from DateTime.MaxValue. The branches
		/// that subtract are taken only at or above 604738656000000000, far above the two hours
		/// they remove. So the DateTime constructor never sees an out-of-range tick count here.
		/// </summary>
		DateTime ITimeConverter.LocalToUtc(DateTime local)
		{
			// Only the tick count is read; local.Kind is ignored. A value tagged Utc or
			// Unspecified is therefore treated as a wall-clock reading, just like a Local one. All
			// comparisons use strict less-than, so a value exactly equal to a threshold belongs to
			// the range above it.
			long localTicks = local.Ticks;
			// First coarse split: everything below this value is resolved inside this block, and
			// everything at or above it goes to the later else-if blocks. The split keeps each
			// chain of comparisons to about ten tests instead of one chain of more than two
			// hundred.
			if (localTicks < 627424812000000000L)
			{
				// Sub-range holding the earliest thresholds, including the only one below which
				// the offset is negative and the first ranges with no offset at all.
				if (localTicks < 605502432000000000L)
				{
					// Lowest threshold in the table. Every earlier wall-clock value, down to
					// DateTime.MinValue, takes the branch below.
					if (localTicks < 599581448840000000L)
					{
						// Local time here runs 884 seconds behind UTC, so UTC is found by adding
						// 8,840,000,000 ticks. Example: local ticks 599000000000000000 become
						// 599000008840000000.
						return new DateTime(localTicks + 8840000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 604738656000000000L)
					{
						// Offset zero: the UTC result has the same tick count as the input and
						// differs only in Kind.
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else if (localTicks < 604871676000000000L)
					{
						// Local time is one hour ahead of UTC, so one hour is removed. Example:
						// 604800000000000000 becomes 604799964000000000. Exactly
						// 604738656000000000 also lands here, because the test above is strict,
						// and becomes 604738620000000000.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 604871712000000000L)
					{
						// This range is exactly one hour wide (604871712000000000 minus
						// 604871676000000000 is 36,000,000,000 ticks). It is the last hour before
						// the offset drops from one hour to zero. Its own branch returns the same
						// one-hour subtraction as the branch before, so wall-clock times in this
						// hour map to the earlier of the two instants that show them. Example:
						// 604871690000000000 becomes 604871654000000000, never 604871690000000000.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 605036736000000000L)
					{
						// Back to zero offset from 604871712000000000, the end of the one-hour
						// window above.
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else if (localTicks < 605187036000000000L)
					{
						// The same layout repeats: a one-hour-offset range, then a one-hour window
						// that keeps that offset, then zero offset.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 605187072000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 605343456000000000L)
					{
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else
					{
						// Open-ended within this sub-range, so the one-hour offset runs up to
						// 605502432000000000. Where the drop to zero lands on a sub-range
						// boundary, there is no separate window branch; the last hour is simply
						// part of this range.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 608192064000000000L)
				{
					// Second sub-range. It starts at zero offset because the branch just before
					// ends the one-hour span exactly at its lower bound.
					if (localTicks < 606931488000000000L)
					{
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else if (localTicks < 607079196000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 607079232000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 607563072000000000L)
					{
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else if (localTicks < 607708188000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 607708224000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 607871520000000000L)
					{
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else if (localTicks < 608022684000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 608022720000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						// The zero-offset span runs to the sub-range end at 608192064000000000.
						// The next block resumes the one-hour offset from that point.
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 611494236000000000L)
				{
					// Still within the part of the table that alternates only between zero and one
					// hour.
					if (localTicks < 608343228000000000L)
					{
						// Opens the one-hour span that the zero-offset branch at the end of the
						// previous sub-range handed over at 608192064000000000.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 608343264000000000L)
					{
						// One-hour window that keeps the one-hour subtraction. It closes at
						// 608343264000000000, where the offset returns to zero.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 608512608000000000L)
					{
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else if (localTicks < 608657724000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 608657760000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 611064864000000000L)
					{
						// A long zero-offset stretch, about 2,407,000,000,000,000 ticks (roughly
						// 2.8 years of ticks), with no threshold inside it.
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else if (localTicks < 611179740000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 611179776000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 611327520000000000L)
					{
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else
					{
						// The one-hour span continues into the next sub-range: its first test,
						// below 611494272000000000, keeps the same subtraction.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 613073628000000000L)
				{
					// The lower bound of this block, 611494236000000000, sits inside a one-hour
					// window, so the window's last part is handled by the first branch below.
					if (localTicks < 611494272000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 611663616000000000L)
					{
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else if (localTicks < 611814780000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 611814816000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 611953920000000000L)
					{
						return new DateTime(localTicks, DateTimeKind.Utc);
					}
					else if (localTicks < 612625248000000000L)
					{
						// Last one-hour range before the first two-hour span. An increase in
						// offset uses a single threshold with no window branch, so the switch
						// happens exactly at 612625248000000000.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 612730620000000000L)
					{
						// Local time is two hours ahead of UTC, so 72,000,000,000 ticks are
						// removed. Example: 612700000000000000 becomes 612699928000000000.
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 612730656000000000L)
					{
						// One-hour window before the offset falls from two hours back to one. It
						// keeps the two-hour subtraction, so each wall-clock time in it maps to
						// the earlier matching instant.
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 612927648000000000L)
					{
						// One-hour offset resumes at 612730656000000000, the end of the window
						// above.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						// Two-hour offset from 612927648000000000. This range carries over into
						// the next block, whose first test ends it.
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 614017152000000000L)
				{
					// In this block the alternation is between one and two hours rather than zero
					// and one.
					if (localTicks < 613073664000000000L)
					{
						// Tail of a one-hour window whose start, 613073628000000000, is the
						// previous block's upper bound. Both parts subtract two hours.
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 613242144000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 613395900000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 613395936000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 613556640000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 613701792000000000L)
					{
						// Same-offset pair again: this two-hour range is followed by a one-hour
						// window that also subtracts two hours, ending at 613701828000000000.
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 613701828000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 613871136000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						// Two-hour range ending at the block bound 614017152000000000. The next
						// block starts at one hour with no window branch between them.
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 623324160000000000L)
				{
					// Wide block that mixes long one-hour stretches with short two-hour spans.
					if (localTicks < 614832768000000000L)
					{
						// One-hour offset from 614017152000000000 up to 614832768000000000.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 614964096000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 614964132000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 622707264000000000L)
					{
						// Longest single range in the table, about 7,743,000,000,000,000 ticks at
						// one hour, with no two-hour span inside it.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 622858464000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 622858500000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 623027808000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 623172960000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 623172996000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else
					{
						// One-hour range reaching the block bound 623324160000000000. The next
						// block opens with two hours, so the increase again uses a bare threshold.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 624273804000000000L)
				{
					// From here to the end of the table, each block follows the same cycle: a
					// two-hour range, a one-hour window that keeps two hours, then a one-hour
					// range.
					if (localTicks < 623481408000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 623481444000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 623644704000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 623795904000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 623795940000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 623960064000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 624116448000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 624116484000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 625374504000000000L)
				{
					// Thresholds here no longer end in round hundred-millions of ticks, such as
					// 624431016000000000. They are still compared as exact tick counts.
					if (localTicks < 624431016000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 624431052000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 624594348000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 624745512000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 624745548000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 624902796000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 625060008000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 625060044000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 625217292000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 626324076000000000L)
				{
					// Its first test ends a two-hour range carried over from the block before, so
					// the block still starts in a two-hour span.
					if (localTicks < 625374540000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 625531788000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 625689000000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 625689036000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 625846284000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 626009544000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 626009580000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 626166828000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 626481324000000000L)
				{
					// Below the coarse split at 627424812000000000 the last ranges are tested
					// directly, without an inner block, but in the same ascending order.
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 626638536000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 626638572000000000L)
				{
					// One-hour window ending at 626638572000000000, again resolved with the
					// two-hour subtraction.
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 626795820000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 626953032000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 626953068000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 627110316000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 627267528000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 627267564000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else
				{
					// One-hour range up to the first coarse split. The branch at or above
					// 627424812000000000 takes over with two hours.
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
			}
			else if (localTicks < 638026920000000000L)
			{
				// Second coarse split, covering 627424812000000000 up to 638026920000000000. Its
				// inner blocks follow the same two-hour, window, one-hour cycle.
				if (localTicks < 628531560000000000L)
				{
					// First inner block after the coarse split; it opens in the two-hour span that
					// began at 627424812000000000.
					if (localTicks < 627582024000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 627582060000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 627739308000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 627902568000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 627902604000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 628059852000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 628217064000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 628217100000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 628374348000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 629475084000000000L)
				{
					if (localTicks < 628531596000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 628688844000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 628846056000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 628846092000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 629003340000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 629160552000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 629160588000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 629317836000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 630581868000000000L)
				{
					// Here the two-hour spans run longer, for example 629638380000000000 to
					// 629819784000000000, while the one-hour window width stays at exactly
					// 36,000,000,000 ticks.
					if (localTicks < 629638380000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 629819784000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 629819820000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 629952876000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 630134280000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 630134316000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 630267372000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 630448776000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 630448812000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else
					{
						// One-hour range that carries into the next block and ends there at
						// 630769320000000000.
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 631712808000000000L)
				{
					// Same cycle again. Only the threshold values change, not the offsets.
					if (localTicks < 630769320000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 630769356000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 630896364000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 631083816000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 631083852000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 631210860000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 631398312000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 631398348000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 631531404000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 632662380000000000L)
				{
					if (localTicks < 631712844000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 631845900000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 632027304000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 632027340000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 632160396000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 632347848000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 632347884000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 632474892000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 633738924000000000L)
				{
					if (localTicks < 632789388000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 632976840000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 632976876000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 633103884000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 633291336000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 633291372000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 633424428000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 633605832000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 633605868000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 634869864000000000L)
				{
					if (localTicks < 633920328000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 633920364000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 634053420000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 634240872000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 634240908000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 634367916000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 634555368000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 634555404000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 634682412000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 635813388000000000L)
				{
					if (localTicks < 634869900000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 635002956000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 635184360000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 635184396000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 635317452000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 635498856000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 635498892000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 635631948000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 636895980000000000L)
				{
					// Last inner block of the second coarse split before its direct tests.
					if (localTicks < 635946444000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 636133896000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 636133932000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 636260940000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 636448392000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 636448428000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 636575436000000000L)
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 636762888000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else if (localTicks < 636762924000000000L)
					{
						return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
					}
					else
					{
						return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
					}
				}
				else if (localTicks < 637077384000000000L)
				{
					// Direct tests again: a two-hour range, the window after it, then a one-hour
					// range.
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 637077420000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 637210476000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 637391880000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 637391916000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 637524972000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 637712424000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 637712460000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 637839468000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else
				{
					// Two-hour range reaching the second coarse split at 638026920000000000. The
					// next block's first test continues it.
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
			}
			else if (localTicks < 638970444000000000L)
			{
				// Blocks in this tail part of the table are flat chains with no further nesting.
				if (localTicks < 638026956000000000L)
				{
					// One-hour window whose start is the coarse bound 638026920000000000. Two
					// hours are subtracted.
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 638153964000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 638341416000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 638341452000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 638474508000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 638655912000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 638655948000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 638789004000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
			}
			else if (localTicks < 640046988000000000L)
			{
				// Opens in the one-hour range carried over from 638789004000000000 in the block
				// before.
				if (localTicks < 639103500000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 639284904000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 639284940000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 639417996000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 639605448000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 639605484000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 639732492000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 639919944000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 639919980000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
			}
			else if (localTicks < 641183976000000000L)
			{
				// Same cycle with new thresholds. The offsets stay limited to one and two hours.
				if (localTicks < 640234440000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 640234476000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 640367532000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 640548936000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 640548972000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 640682028000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 640863432000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 640863468000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 640996524000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
			}
			else if (localTicks < 642127500000000000L)
			{
				// Last nested block. Its first test finishes a window that began at the block
				// bound 641183976000000000.
				if (localTicks < 641184012000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 641311020000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 641498472000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 641498508000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 641625516000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 641812968000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 641813004000000000L)
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
				else if (localTicks < 641940012000000000L)
				{
					return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
				}
				else
				{
					return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
				}
			}
			else if (localTicks < 642260556000000000L)
			{
				// The final thresholds are tested directly at the outermost level, continuing the
				// ascending order.
				return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
			}
			else if (localTicks < 642441960000000000L)
			{
				return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
			}
			else if (localTicks < 642441996000000000L)
			{
				// Last one-hour window in the table, ending at 642756492000000000? No: this window
				// ends at 642441996000000000. It keeps the two-hour subtraction like the others.
				return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
			}
			else if (localTicks < 642575052000000000L)
			{
				return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
			}
			else if (localTicks < 642756456000000000L)
			{
				return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
			}
			else if (localTicks < 642756492000000000L)
			{
				// Final window, ending at 642756492000000000, still resolved with the two-hour
				// subtraction.
				return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
			}
			else
			{
				// Every wall-clock time at or above 642756492000000000, up to DateTime.MaxValue,
				// is treated as one hour ahead of UTC. No later threshold changes it. Example:
				// 643000000000000000 becomes 642999964000000000.
				return new DateTime(localTicks - 36000000000L, DateTimeKind.Utc);
			}
		}
	}
}
