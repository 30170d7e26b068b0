/*
 * Maps a point in time to the next transition instant, taken from a fixed, ascending table of
 * DateTime tick values, and hands out a lazily built list of UTC thresholds. GetNextDSTChange
 * first turns its argument into UTC ticks, then walks a hand-unrolled search. An outer comparison
 * splits the table in two, guarded blocks narrow it to ten candidates, and a run of strict
 * less-than tests returns the first table value above the input. GetUtcThresholds fills a cached
 * field once, under a lock object, and returns that same list afterwards. Both members are
 * explicit interface implementations, so callers reach them only through ITimeConverter and
 * ITimeZoneThresholdInfoProvider references.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
	internal sealed partial class Converter12 : DorroRio.TimeZone.ITimeConverter, DorroRio.TimeZone.ITimeZoneThresholdInfoProvider
	{
		
		#region ITimeConverter

		/// <summary>
		/// Gets the next DST change.
		/// </summary>
		/// <param name="current">The current.</param>
		System.DateTime DorroRio.TimeZone.ITimeConverter.GetNextDSTChange(System.DateTime current)
		{
			// Utc values are used as they are. Local and Unspecified values both go through this
			// converter's own LocalToUtc via the interface cast, so an Unspecified input is read
			// as local wall time, not as UTC.
			if (current.Kind != System.DateTimeKind.Utc) { current = ((DorroRio.TimeZone.ITimeConverter) this).LocalToUtc(current); }
			// From here on only the raw tick count is compared, so the input's Kind no longer
			// matters, and every result is built with DateTimeKind.Utc.
			long utcTime = current.Ticks;
			// The table holds 186 ascending tick values. This first test splits them into the 100
			// smallest, handled inside this branch, and the 86 larger ones, handled below. The
			// split value is itself the last entry of the lower part.
			if (utcTime < 629324136000000000L)
			{
				// Inside the lower part, nine guarded blocks of ten values come first, followed by
				// a flat run of ten. Each guard equals the largest value in its block, so entering
				// a block means the answer is one of its ten entries.
				if (utcTime < 615147624000000000L)
				{
					// Comparisons are strict, so the result is always later than the input.
					// Anything earlier than this smallest table value, down to DateTime.MinValue,
					// gets this value back.
					if (utcTime < 594179568000000000L) return new System.DateTime(594179568000000000L, System.DateTimeKind.Utc);
					// Worked trace for 600000000000000000 ticks: the outer test (below
					// 629324136000000000) and the block guard (below 615147624000000000) both pass
					// and the line above fails, so this line returns 605023272000000000. An input
					// of exactly 594179568000000000 also fails the line above and lands here, so
					// an instant equal to a table entry maps to the following entry.
					if (utcTime < 605023272000000000L) return new System.DateTime(605023272000000000L, System.DateTimeKind.Utc);
					if (utcTime < 605204676000000000L) return new System.DateTime(605204676000000000L, System.DateTimeKind.Utc);
					if (utcTime < 605337768000000000L) return new System.DateTime(605337768000000000L, System.DateTimeKind.Utc);
					if (utcTime < 605519172000000000L) return new System.DateTime(605519172000000000L, System.DateTimeKind.Utc);
					if (utcTime < 612553896000000000L) return new System.DateTime(612553896000000000L, System.DateTimeKind.Utc);
					if (utcTime < 613702116000000000L) return new System.DateTime(613702116000000000L, System.DateTimeKind.Utc);
					if (utcTime < 614476296000000000L) return new System.DateTime(614476296000000000L, System.DateTimeKind.Utc);
					if (utcTime < 614729412000000000L) return new System.DateTime(614729412000000000L, System.DateTimeKind.Utc);
					// Reached only for inputs from 614729412000000000 up to, but not including,
					// 615147624000000000, because the guard above already ruled out anything
					// larger.
					return new System.DateTime(615147624000000000L, System.DateTimeKind.Utc);
				}
				// Inputs here are at least 615147624000000000, so this block starts with the entry
				// after the previous guard. Every block repeats this shape, and the tests inside
				// must stay in ascending order. Putting a larger value before a smaller one would
				// return a later instant than the true next one.
				if (utcTime < 616720104000000000L)
				{
					if (utcTime < 615274596000000000L) return new System.DateTime(615274596000000000L, System.DateTimeKind.Utc);
					if (utcTime < 615462120000000000L) return new System.DateTime(615462120000000000L, System.DateTimeKind.Utc);
					if (utcTime < 615595140000000000L) return new System.DateTime(615595140000000000L, System.DateTimeKind.Utc);
					if (utcTime < 615776616000000000L) return new System.DateTime(615776616000000000L, System.DateTimeKind.Utc);
					if (utcTime < 615909636000000000L) return new System.DateTime(615909636000000000L, System.DateTimeKind.Utc);
					if (utcTime < 616091112000000000L) return new System.DateTime(616091112000000000L, System.DateTimeKind.Utc);
					if (utcTime < 616224132000000000L) return new System.DateTime(616224132000000000L, System.DateTimeKind.Utc);
					if (utcTime < 616405608000000000L) return new System.DateTime(616405608000000000L, System.DateTimeKind.Utc);
					if (utcTime < 616538628000000000L) return new System.DateTime(616538628000000000L, System.DateTimeKind.Utc);
					// Reached for inputs from 616538628000000000 up to the guard value. Like the
					// last return of every block, it repeats that guard.
					return new System.DateTime(616720104000000000L, System.DateTimeKind.Utc);
				}
				// Guards are tested only after the earlier ones failed, so each one has an implied
				// lower bound equal to the previous guard. This block covers inputs from
				// 616720104000000000 up to, but not including, 618298632000000000.
				if (utcTime < 618298632000000000L)
				{
					if (utcTime < 616853124000000000L) return new System.DateTime(616853124000000000L, System.DateTimeKind.Utc);
					if (utcTime < 617040648000000000L) return new System.DateTime(617040648000000000L, System.DateTimeKind.Utc);
					if (utcTime < 617173668000000000L) return new System.DateTime(617173668000000000L, System.DateTimeKind.Utc);
					if (utcTime < 617355144000000000L) return new System.DateTime(617355144000000000L, System.DateTimeKind.Utc);
					if (utcTime < 617488164000000000L) return new System.DateTime(617488164000000000L, System.DateTimeKind.Utc);
					if (utcTime < 617669640000000000L) return new System.DateTime(617669640000000000L, System.DateTimeKind.Utc);
					if (utcTime < 617802660000000000L) return new System.DateTime(617802660000000000L, System.DateTimeKind.Utc);
					if (utcTime < 617984136000000000L) return new System.DateTime(617984136000000000L, System.DateTimeKind.Utc);
					if (utcTime < 618117156000000000L) return new System.DateTime(618117156000000000L, System.DateTimeKind.Utc);
					return new System.DateTime(618298632000000000L, System.DateTimeKind.Utc);
				}
				// Same pattern for the fourth block. The lookup depends only on the entries being
				// sorted, not on how far apart they are.
				if (utcTime < 619877160000000000L)
				{
					if (utcTime < 618431652000000000L) return new System.DateTime(618431652000000000L, System.DateTimeKind.Utc);
					if (utcTime < 618619176000000000L) return new System.DateTime(618619176000000000L, System.DateTimeKind.Utc);
					if (utcTime < 618746148000000000L) return new System.DateTime(618746148000000000L, System.DateTimeKind.Utc);
					if (utcTime < 618933672000000000L) return new System.DateTime(618933672000000000L, System.DateTimeKind.Utc);
					if (utcTime < 619090884000000000L) return new System.DateTime(619090884000000000L, System.DateTimeKind.Utc);
					if (utcTime < 619248168000000000L) return new System.DateTime(619248168000000000L, System.DateTimeKind.Utc);
					if (utcTime < 619405380000000000L) return new System.DateTime(619405380000000000L, System.DateTimeKind.Utc);
					if (utcTime < 619562664000000000L) return new System.DateTime(619562664000000000L, System.DateTimeKind.Utc);
					if (utcTime < 619719876000000000L) return new System.DateTime(619719876000000000L, System.DateTimeKind.Utc);
					return new System.DateTime(619877160000000000L, System.DateTimeKind.Utc);
				}
				// Fifth block, bounded above by 621455688000000000. It has no explicit lower test
				// because the failed guard at 619877160000000000 already provides one.
				if (utcTime < 621455688000000000L)
				{
					if (utcTime < 620040420000000000L) return new System.DateTime(620040420000000000L, System.DateTimeKind.Utc);
					if (utcTime < 620191656000000000L) return new System.DateTime(620191656000000000L, System.DateTimeKind.Utc);
					if (utcTime < 620354916000000000L) return new System.DateTime(620354916000000000L, System.DateTimeKind.Utc);
					if (utcTime < 620512200000000000L) return new System.DateTime(620512200000000000L, System.DateTimeKind.Utc);
					if (utcTime < 620669412000000000L) return new System.DateTime(620669412000000000L, System.DateTimeKind.Utc);
					if (utcTime < 620826696000000000L) return new System.DateTime(620826696000000000L, System.DateTimeKind.Utc);
					if (utcTime < 620983908000000000L) return new System.DateTime(620983908000000000L, System.DateTimeKind.Utc);
					if (utcTime < 621141192000000000L) return new System.DateTime(621141192000000000L, System.DateTimeKind.Utc);
					if (utcTime < 621298404000000000L) return new System.DateTime(621298404000000000L, System.DateTimeKind.Utc);
					return new System.DateTime(621455688000000000L, System.DateTimeKind.Utc);
				}
				// Sixth block, for inputs below 622979784000000000 that passed all earlier guards.
				if (utcTime < 622979784000000000L)
				{
					if (utcTime < 621612900000000000L) return new System.DateTime(621612900000000000L, System.DateTimeKind.Utc);
					if (utcTime < 621770184000000000L) return new System.DateTime(621770184000000000L, System.DateTimeKind.Utc);
					if (utcTime < 621933444000000000L) return new System.DateTime(621933444000000000L, System.DateTimeKind.Utc);
					if (utcTime < 622090728000000000L) return new System.DateTime(622090728000000000L, System.DateTimeKind.Utc);
					if (utcTime < 622247940000000000L) return new System.DateTime(622247940000000000L, System.DateTimeKind.Utc);
					if (utcTime < 622405224000000000L) return new System.DateTime(622405224000000000L, System.DateTimeKind.Utc);
					if (utcTime < 622562436000000000L) return new System.DateTime(622562436000000000L, System.DateTimeKind.Utc);
					if (utcTime < 622622952000000000L) return new System.DateTime(622622952000000000L, System.DateTimeKind.Utc);
					if (utcTime < 622876932000000000L) return new System.DateTime(622876932000000000L, System.DateTimeKind.Utc);
					return new System.DateTime(622979784000000000L, System.DateTimeKind.Utc);
				}
				// Seventh block. Any edited entry here must stay between its neighbours and below
				// 624612744000000000, or inputs would be answered from the wrong block.
				if (utcTime < 624612744000000000L)
				{
					if (utcTime < 623191428000000000L) return new System.DateTime(623191428000000000L, System.DateTimeKind.Utc);
					if (utcTime < 623348712000000000L) return new System.DateTime(623348712000000000L, System.DateTimeKind.Utc);
					if (utcTime < 623511972000000000L) return new System.DateTime(623511972000000000L, System.DateTimeKind.Utc);
					if (utcTime < 623663208000000000L) return new System.DateTime(623663208000000000L, System.DateTimeKind.Utc);
					if (utcTime < 623826468000000000L) return new System.DateTime(623826468000000000L, System.DateTimeKind.Utc);
					if (utcTime < 623983752000000000L) return new System.DateTime(623983752000000000L, System.DateTimeKind.Utc);
					if (utcTime < 624140964000000000L) return new System.DateTime(624140964000000000L, System.DateTimeKind.Utc);
					if (utcTime < 624298248000000000L) return new System.DateTime(624298248000000000L, System.DateTimeKind.Utc);
					if (utcTime < 624455460000000000L) return new System.DateTime(624455460000000000L, System.DateTimeKind.Utc);
					return new System.DateTime(624612744000000000L, System.DateTimeKind.Utc);
				}
				// Eighth block, covering inputs from 624612744000000000 up to 626191272000000000.
				if (utcTime < 626191272000000000L)
				{
					if (utcTime < 624769956000000000L) return new System.DateTime(624769956000000000L, System.DateTimeKind.Utc);
					if (utcTime < 624927240000000000L) return new System.DateTime(624927240000000000L, System.DateTimeKind.Utc);
					if (utcTime < 625084452000000000L) return new System.DateTime(625084452000000000L, System.DateTimeKind.Utc);
					if (utcTime < 625241736000000000L) return new System.DateTime(625241736000000000L, System.DateTimeKind.Utc);
					if (utcTime < 625404996000000000L) return new System.DateTime(625404996000000000L, System.DateTimeKind.Utc);
					if (utcTime < 625556232000000000L) return new System.DateTime(625556232000000000L, System.DateTimeKind.Utc);
					if (utcTime < 625719492000000000L) return new System.DateTime(625719492000000000L, System.DateTimeKind.Utc);
					if (utcTime < 625876776000000000L) return new System.DateTime(625876776000000000L, System.DateTimeKind.Utc);
					if (utcTime < 626033988000000000L) return new System.DateTime(626033988000000000L, System.DateTimeKind.Utc);
					return new System.DateTime(626191272000000000L, System.DateTimeKind.Utc);
				}
				// Ninth and last guarded block of the lower part, ending at 627745608000000000.
				if (utcTime < 627745608000000000L)
				{
					if (utcTime < 626348484000000000L) return new System.DateTime(626348484000000000L, System.DateTimeKind.Utc);
					if (utcTime < 626505768000000000L) return new System.DateTime(626505768000000000L, System.DateTimeKind.Utc);
					if (utcTime < 626662980000000000L) return new System.DateTime(626662980000000000L, System.DateTimeKind.Utc);
					if (utcTime < 626802120000000000L) return new System.DateTime(626802120000000000L, System.DateTimeKind.Utc);
					if (utcTime < 626977476000000000L) return new System.DateTime(626977476000000000L, System.DateTimeKind.Utc);
					if (utcTime < 627116616000000000L) return new System.DateTime(627116616000000000L, System.DateTimeKind.Utc);
					if (utcTime < 627298020000000000L) return new System.DateTime(627298020000000000L, System.DateTimeKind.Utc);
					if (utcTime < 627431112000000000L) return new System.DateTime(627431112000000000L, System.DateTimeKind.Utc);
					if (utcTime < 627612516000000000L) return new System.DateTime(627612516000000000L, System.DateTimeKind.Utc);
					return new System.DateTime(627745608000000000L, System.DateTimeKind.Utc);
				}
				// The last ten lower entries need no guard. The outer test caps inputs below
				// 629324136000000000, and the failed guards give a floor of 627745608000000000, so
				// a plain linear run is enough.
				if (utcTime < 627927012000000000L) return new System.DateTime(627927012000000000L, System.DateTimeKind.Utc);
				if (utcTime < 628066152000000000L) return new System.DateTime(628066152000000000L, System.DateTimeKind.Utc);
				if (utcTime < 628241508000000000L) return new System.DateTime(628241508000000000L, System.DateTimeKind.Utc);
				if (utcTime < 628380648000000000L) return new System.DateTime(628380648000000000L, System.DateTimeKind.Utc);
				if (utcTime < 628556004000000000L) return new System.DateTime(628556004000000000L, System.DateTimeKind.Utc);
				if (utcTime < 628695144000000000L) return new System.DateTime(628695144000000000L, System.DateTimeKind.Utc);
				if (utcTime < 628876548000000000L) return new System.DateTime(628876548000000000L, System.DateTimeKind.Utc);
				if (utcTime < 629009640000000000L) return new System.DateTime(629009640000000000L, System.DateTimeKind.Utc);
				if (utcTime < 629191044000000000L) return new System.DateTime(629191044000000000L, System.DateTimeKind.Utc);
				// This final lower entry is the same value as the outer split, so inputs just
				// below the split still receive it.
				return new System.DateTime(629324136000000000L, System.DateTimeKind.Utc);
			}
			// Upper part: inputs are at least 629324136000000000. It uses eight guarded blocks of
			// ten and then a flat run of six, with the same ascending order and strict
			// comparisons.
			if (utcTime < 630902664000000000L)
			{
				// Example: exactly 629324136000000000 ticks lands here and returns
				// 629505540000000000, the entry after the one it equals.
				if (utcTime < 629505540000000000L) return new System.DateTime(629505540000000000L, System.DateTimeKind.Utc);
				if (utcTime < 629644680000000000L) return new System.DateTime(629644680000000000L, System.DateTimeKind.Utc);
				if (utcTime < 629820036000000000L) return new System.DateTime(629820036000000000L, System.DateTimeKind.Utc);
				if (utcTime < 629959176000000000L) return new System.DateTime(629959176000000000L, System.DateTimeKind.Utc);
				if (utcTime < 630134532000000000L) return new System.DateTime(630134532000000000L, System.DateTimeKind.Utc);
				if (utcTime < 630273672000000000L) return new System.DateTime(630273672000000000L, System.DateTimeKind.Utc);
				if (utcTime < 630449028000000000L) return new System.DateTime(630449028000000000L, System.DateTimeKind.Utc);
				if (utcTime < 630588168000000000L) return new System.DateTime(630588168000000000L, System.DateTimeKind.Utc);
				if (utcTime < 630769572000000000L) return new System.DateTime(630769572000000000L, System.DateTimeKind.Utc);
				return new System.DateTime(630902664000000000L, System.DateTimeKind.Utc);
			}
			// Second upper block, for inputs from 630902664000000000 up to 632481192000000000.
			if (utcTime < 632481192000000000L)
			{
				if (utcTime < 631084068000000000L) return new System.DateTime(631084068000000000L, System.DateTimeKind.Utc);
				if (utcTime < 631217160000000000L) return new System.DateTime(631217160000000000L, System.DateTimeKind.Utc);
				if (utcTime < 631398564000000000L) return new System.DateTime(631398564000000000L, System.DateTimeKind.Utc);
				if (utcTime < 631537704000000000L) return new System.DateTime(631537704000000000L, System.DateTimeKind.Utc);
				if (utcTime < 631713060000000000L) return new System.DateTime(631713060000000000L, System.DateTimeKind.Utc);
				if (utcTime < 631852200000000000L) return new System.DateTime(631852200000000000L, System.DateTimeKind.Utc);
				if (utcTime < 632027556000000000L) return new System.DateTime(632027556000000000L, System.DateTimeKind.Utc);
				if (utcTime < 632166696000000000L) return new System.DateTime(632166696000000000L, System.DateTimeKind.Utc);
				if (utcTime < 632348100000000000L) return new System.DateTime(632348100000000000L, System.DateTimeKind.Utc);
				return new System.DateTime(632481192000000000L, System.DateTimeKind.Utc);
			}
			// Third upper block. Its entries, like those of every block, are strictly increasing,
			// which the sequential tests rely on.
			if (utcTime < 634041576000000000L)
			{
				if (utcTime < 632662596000000000L) return new System.DateTime(632662596000000000L, System.DateTimeKind.Utc);
				if (utcTime < 632795688000000000L) return new System.DateTime(632795688000000000L, System.DateTimeKind.Utc);
				if (utcTime < 632977092000000000L) return new System.DateTime(632977092000000000L, System.DateTimeKind.Utc);
				if (utcTime < 633092040000000000L) return new System.DateTime(633092040000000000L, System.DateTimeKind.Utc);
				if (utcTime < 633297636000000000L) return new System.DateTime(633297636000000000L, System.DateTimeKind.Utc);
				if (utcTime < 633406536000000000L) return new System.DateTime(633406536000000000L, System.DateTimeKind.Utc);
				if (utcTime < 633612132000000000L) return new System.DateTime(633612132000000000L, System.DateTimeKind.Utc);
				if (utcTime < 633721032000000000L) return new System.DateTime(633721032000000000L, System.DateTimeKind.Utc);
				if (utcTime < 633926628000000000L) return new System.DateTime(633926628000000000L, System.DateTimeKind.Utc);
				return new System.DateTime(634041576000000000L, System.DateTimeKind.Utc);
			}
			if (utcTime < 635614056000000000L)
			{
				if (utcTime < 634247172000000000L) return new System.DateTime(634247172000000000L, System.DateTimeKind.Utc);
				if (utcTime < 634356072000000000L) return new System.DateTime(634356072000000000L, System.DateTimeKind.Utc);
				if (utcTime < 634561668000000000L) return new System.DateTime(634561668000000000L, System.DateTimeKind.Utc);
				if (utcTime < 634670568000000000L) return new System.DateTime(634670568000000000L, System.DateTimeKind.Utc);
				if (utcTime < 634876164000000000L) return new System.DateTime(634876164000000000L, System.DateTimeKind.Utc);
				if (utcTime < 634985064000000000L) return new System.DateTime(634985064000000000L, System.DateTimeKind.Utc);
				if (utcTime < 635190660000000000L) return new System.DateTime(635190660000000000L, System.DateTimeKind.Utc);
				if (utcTime < 635299560000000000L) return new System.DateTime(635299560000000000L, System.DateTimeKind.Utc);
				if (utcTime < 635505156000000000L) return new System.DateTime(635505156000000000L, System.DateTimeKind.Utc);
				return new System.DateTime(635614056000000000L, System.DateTimeKind.Utc);
			}
			// Fifth upper block. Its lower bound of 635614056000000000 comes from the failed guard
			// before it.
			if (utcTime < 637192584000000000L)
			{
				if (utcTime < 635819652000000000L) return new System.DateTime(635819652000000000L, System.DateTimeKind.Utc);
				if (utcTime < 635934600000000000L) return new System.DateTime(635934600000000000L, System.DateTimeKind.Utc);
				if (utcTime < 636140196000000000L) return new System.DateTime(636140196000000000L, System.DateTimeKind.Utc);
				if (utcTime < 636249096000000000L) return new System.DateTime(636249096000000000L, System.DateTimeKind.Utc);
				if (utcTime < 636454692000000000L) return new System.DateTime(636454692000000000L, System.DateTimeKind.Utc);
				if (utcTime < 636563592000000000L) return new System.DateTime(636563592000000000L, System.DateTimeKind.Utc);
				if (utcTime < 636769188000000000L) return new System.DateTime(636769188000000000L, System.DateTimeKind.Utc);
				if (utcTime < 636878088000000000L) return new System.DateTime(636878088000000000L, System.DateTimeKind.Utc);
				if (utcTime < 637083684000000000L) return new System.DateTime(637083684000000000L, System.DateTimeKind.Utc);
				return new System.DateTime(637192584000000000L, System.DateTimeKind.Utc);
			}
			if (utcTime < 638771112000000000L)
			{
				if (utcTime < 637398180000000000L) return new System.DateTime(637398180000000000L, System.DateTimeKind.Utc);
				if (utcTime < 637513128000000000L) return new System.DateTime(637513128000000000L, System.DateTimeKind.Utc);
				if (utcTime < 637718724000000000L) return new System.DateTime(637718724000000000L, System.DateTimeKind.Utc);
				if (utcTime < 637827624000000000L) return new System.DateTime(637827624000000000L, System.DateTimeKind.Utc);
				if (utcTime < 638033220000000000L) return new System.DateTime(638033220000000000L, System.DateTimeKind.Utc);
				if (utcTime < 638142120000000000L) return new System.DateTime(638142120000000000L, System.DateTimeKind.Utc);
				if (utcTime < 638347716000000000L) return new System.DateTime(638347716000000000L, System.DateTimeKind.Utc);
				if (utcTime < 638456616000000000L) return new System.DateTime(638456616000000000L, System.DateTimeKind.Utc);
				if (utcTime < 638662212000000000L) return new System.DateTime(638662212000000000L, System.DateTimeKind.Utc);
				return new System.DateTime(638771112000000000L, System.DateTimeKind.Utc);
			}
			// Seventh upper block, for inputs from 638771112000000000 up to 640349640000000000.
			if (utcTime < 640349640000000000L)
			{
				if (utcTime < 638976708000000000L) return new System.DateTime(638976708000000000L, System.DateTimeKind.Utc);
				if (utcTime < 639085608000000000L) return new System.DateTime(639085608000000000L, System.DateTimeKind.Utc);
				if (utcTime < 639291204000000000L) return new System.DateTime(639291204000000000L, System.DateTimeKind.Utc);
				if (utcTime < 639406152000000000L) return new System.DateTime(639406152000000000L, System.DateTimeKind.Utc);
				if (utcTime < 639611748000000000L) return new System.DateTime(639611748000000000L, System.DateTimeKind.Utc);
				if (utcTime < 639720648000000000L) return new System.DateTime(639720648000000000L, System.DateTimeKind.Utc);
				if (utcTime < 639926244000000000L) return new System.DateTime(639926244000000000L, System.DateTimeKind.Utc);
				if (utcTime < 640035144000000000L) return new System.DateTime(640035144000000000L, System.DateTimeKind.Utc);
				if (utcTime < 640240740000000000L) return new System.DateTime(640240740000000000L, System.DateTimeKind.Utc);
				return new System.DateTime(640349640000000000L, System.DateTimeKind.Utc);
			}
			// Last guarded block, for inputs below 641928168000000000.
			if (utcTime < 641928168000000000L)
			{
				if (utcTime < 640555236000000000L) return new System.DateTime(640555236000000000L, System.DateTimeKind.Utc);
				if (utcTime < 640664136000000000L) return new System.DateTime(640664136000000000L, System.DateTimeKind.Utc);
				if (utcTime < 640869732000000000L) return new System.DateTime(640869732000000000L, System.DateTimeKind.Utc);
				if (utcTime < 640984680000000000L) return new System.DateTime(640984680000000000L, System.DateTimeKind.Utc);
				if (utcTime < 641190276000000000L) return new System.DateTime(641190276000000000L, System.DateTimeKind.Utc);
				if (utcTime < 641299176000000000L) return new System.DateTime(641299176000000000L, System.DateTimeKind.Utc);
				if (utcTime < 641504772000000000L) return new System.DateTime(641504772000000000L, System.DateTimeKind.Utc);
				if (utcTime < 641613672000000000L) return new System.DateTime(641613672000000000L, System.DateTimeKind.Utc);
				if (utcTime < 641819268000000000L) return new System.DateTime(641819268000000000L, System.DateTimeKind.Utc);
				return new System.DateTime(641928168000000000L, System.DateTimeKind.Utc);
			}
			// Inputs from 641928168000000000 onward fall through to six unguarded tests. Each of
			// the first five returns the next larger entry.
			if (utcTime < 642133764000000000L) return new System.DateTime(642133764000000000L, System.DateTimeKind.Utc);
			if (utcTime < 642242664000000000L) return new System.DateTime(642242664000000000L, System.DateTimeKind.Utc);
			if (utcTime < 642448260000000000L) return new System.DateTime(642448260000000000L, System.DateTimeKind.Utc);
			if (utcTime < 642557160000000000L) return new System.DateTime(642557160000000000L, System.DateTimeKind.Utc);
			if (utcTime < 642762756000000000L) return new System.DateTime(642762756000000000L, System.DateTimeKind.Utc);
			// Every input at or after 642762756000000000 ticks reaches this line, so this is the
			// largest value the method can return.
			return new System.DateTime(642815424000000000L, System.DateTimeKind.Utc);
		}
		
		#endregion /ITimeConverter

		#region ITimeZoneThresholdInfo
		#region nullable


		#endregion /nullable

		/// <summary>
		/// Returns the cached threshold list, building it on first use through
		/// InitializeUtcThresholds. Later calls get the same list instance.
		/// </summary>
		System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> DorroRio.TimeZone.ITimeZoneThresholdInfoProvider.GetUtcThresholds()
		{
			// The unlocked null test lets callers skip the lock once the list exists. The second
			// test inside the lock stops a caller that waited on _lockUtcObj from building the
			// list again after another caller stored it. If InitializeUtcThresholds throws,
			// nothing is stored and the next call tries again.
			if (_utcThresholds == null) lock (_lockUtcObj) { if (_utcThresholds == null) { _utcThresholds = InitializeUtcThresholds(); } }
			// Reads the field again after the check, so the result is non-null unless
			// InitializeUtcThresholds itself returned null. In that case later calls would try to
			// build the list again.
			return _utcThresholds;
		}
		#endregion /ITimeZoneThresholdInfo
	}
}
