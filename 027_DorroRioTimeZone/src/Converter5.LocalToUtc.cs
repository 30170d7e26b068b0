/*
 * Converts a wall-clock DateTime to UTC for one fixed zone. It places the input's tick count among
 * a hard-coded series of thresholds and adds the fixed offset that belongs to the band the value
 * lands in. The search is a nest of less-than checks: a top-level check picks a coarse range, an
 * inner check picks a block, and a short linear run picks the band. Each comparison therefore
 * relies on every earlier one having failed. Only three offsets occur: 5 h 50 min 36 s before the
 * first threshold, then bands of 6 h and 5 h. The method reads no fields and keeps no state
 * between calls.
 */
using System;

namespace DorroRio.TimeZone
{
   internal sealed partial class Converter5 : ITimeConverter, ITimeZoneThresholdInfoProvider
   {
      /// <summary>
      /// Explicit interface implementation, so it can only be reached through an ITimeConverter
      /// reference, not through a Converter5 variable. The input's Kind is never examined: a value
      /// marked Utc or Unspecified is treated as wall-clock time and shifted like any other. Every
      /// return builds the result with DateTimeKind.Utc. If the input lies within the chosen offset
      /// of DateTime.MaxValue, the sum goes past the largest valid tick count and the DateTime
      /// constructor throws ArgumentOutOfRangeException.
      /// </summary>
      DateTime ITimeConverter.LocalToUtc(DateTime local)
      {
         // All decisions use the raw tick count, where one tick is 100 ns. So one hour is
         // 36,000,000,000 ticks, 5 h is 180,000,000,000 ticks and 6 h is 216,000,000,000 ticks.
         // These are the figures that appear in the comparisons and additions below.
         var eventTimeTicks = local.Ticks;

         // The top level is a chain of ascending bounds: 615776364000000000, 626191020000000000,
         // 636768900000000000, 637718472000000000, 638770860000000000, 639925956000000000,
         // 640869480000000000 and 641927916000000000, followed by a flat tail. A later bound is
         // only tested when every earlier one failed, which gives each block an implicit lower
         // bound. Moving a threshold across a block bound therefore means moving its check into
         // the other block.
         if (eventTimeTicks < 615776364000000000)
         {
            // The first inner block covers every tick below 605718540000000000, including
            // DateTime.MinValue. Inside it, the checks run from the smallest threshold upward, and
            // the first one that holds decides the offset.
            if (eventTimeTicks < 605718540000000000)
            {
               // The earliest band, with no lower bound, adds 210,360,000,000 ticks, which is
               // 21,036 s or 5 h 50 min 36 s. Example: DateTime.MinValue (ticks 0) becomes a UTC
               // value of 210360000000 ticks.
               if (eventTimeTicks < 594179280000000000)
               	return new DateTime(eventTimeTicks + 210360000000, DateTimeKind.Utc);

               // The first six-hour band. Example: local ticks 600000000000000000 fail the checks
               // at 594179280000000000 and above, pass this one, and return 600000216000000000.
               if (eventTimeTicks < 604946016000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // This threshold does not change the offset: ticks just below and just above
               // 604946016000000000 both get 6 h, so the result is the same on either side of it.
               if (eventTimeTicks < 605023020000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // Here the offset drops from 6 h to 5 h. Local ticks in the hour before
               // 605023020000000000 (plus 6 h) and in the hour after it (plus 5 h) both land on
               // UTC ticks 605023200000000000 to 605023236000000000. So two local hours map onto
               // the same UTC hour, and a UTC value there cannot be traced back to a single local
               // value.
               if (eventTimeTicks < 605204388000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // A one-hour band: 605204424000000000 minus 605204388000000000 is 36,000,000,000
               // ticks. It gets the same 5 h as the span before it. Example: 605204400000000000
               // returns 605204580000000000.
               if (eventTimeTicks < 605204424000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // Six hours resume here. The last tick of the band above maps to
               // 605204603999999999, while 605204424000000000 maps to 605204640000000000. So UTC
               // ticks 605204604000000000 to 605204640000000000, one hour, are never produced at
               // this change.
               if (eventTimeTicks < 605337516000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 605518884000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 605518920000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // Fall-through of the first block: ticks from 605518920000000000 up to the block
               // bound 605718540000000000 get 6 h. The block bound is itself a change of offset,
               // because the next block opens with a 5 h band.
               return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
            }

            // This block is only reached for ticks at or above 605718540000000000, since the block
            // above returned for everything lower. Its first check therefore needs no explicit
            // lower bound.
            if (eventTimeTicks < 606758724000000000)
            {
               // Example: local ticks 605800000000000000 pass the block check, fall below
               // 605839428000000000, and return 605800180000000000.
               if (eventTimeTicks < 605839428000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // The one-hour band 605839428000000000 to 605839464000000000 keeps 5 h, like the
               // band at the same place in the previous block. The change to 6 h comes only after
               // it.
               if (eventTimeTicks < 605839464000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 605966508000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 606153924000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 606153960000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 606311244000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 606438180000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 606438216000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // Ticks from 606438216000000000 to 606625740000000000 get 6 h. At this threshold
               // the offset drops back to 5 h for the rest of the block.
               if (eventTimeTicks < 606625740000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // This fall-through covers 606625740000000000 up to the block bound
               // 606758724000000000 with 5 h. The one-hour band that follows starts exactly at the
               // block bound, so its closing check sits in the next block.
               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // The block opens at 606758724000000000, in the middle of a five-hour stretch. The
            // first check below finishes that stretch before 6 h applies.
            if (eventTimeTicks < 607702248000000000)
            {
               // Finishes the one-hour band that began at the previous block's bound:
               // 606758760000000000 minus 606758724000000000 is one hour. Removing or moving this
               // check would give that hour the 6 h offset of the next branch instead.
               if (eventTimeTicks < 606758760000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 606940236000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 607073220000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 607073256000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 607254732000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 607387716000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 607387752000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 607569228000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // Ticks from 607569228000000000 to the block bound 607702248000000000 get 5 h. The
               // next block opens with 6 h, so the offset rises at the bound itself with no
               // separate one-hour band in front of it.
               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // This block starts in a six-hour stretch and ends in one: its first branch and its
            // fall-through both add 216,000,000,000 ticks.
            if (eventTimeTicks < 608833260000000000)
            {
               if (eventTimeTicks < 607883724000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 608016708000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 608016744000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 608204268000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 608337252000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 608337288000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 608518764000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 608651748000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 608651784000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // Fall-through of 6 h for 608651784000000000 up to 608833260000000000. The next
               // block begins with 5 h, so the drop in offset falls on the block bound.
               return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
            }

            // This block is reached with ticks at or above 608833260000000000 and starts in a
            // five-hour stretch that carries on from the block bound.
            if (eventTimeTicks < 609909732000000000)
            {
               if (eventTimeTicks < 608966244000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 608966280000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 609147756000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 609280740000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 609280776000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 609462252000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 609595236000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 609595272000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 609782796000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // The last five-hour stretch here runs from 609782796000000000 to the bound
               // 609909732000000000. Its closing hour is completed by the first check of the next
               // block.
               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // The block bound 610901640000000000 is also where the offset rises to 6 h. The local
            // hour before it maps to UTC ticks up to 610901819999999999, and the next local tick
            // maps to 610901856000000000, so one UTC hour is skipped.
            if (eventTimeTicks < 610901640000000000)
            {
               // One hour past the previous block's bound, still at 5 h. Only ticks from
               // 609909768000000000 on move to the six-hour branch below.
               if (eventTimeTicks < 609909768000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 610097292000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 610230276000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 610230312000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 610411788000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 610544772000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 610544808000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // Six hours until 610677900000000000. The five-hour stretch that follows reaches
               // all the way to the block bound, handled by the fall-through below.
               if (eventTimeTicks < 610677900000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // Covers 610677900000000000 up to 610901640000000000 with 5 h. No one-hour split
               // precedes the bound here, and the next block's first branch adds 6 h.
               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // The block opens in a six-hour stretch at 610901640000000000 and runs to
            // 611990316000000000.
            if (eventTimeTicks < 611990316000000000)
            {
               // Example: local ticks 611000000000000000 fail the block checks above, pass this
               // one, and return 611000216000000000.
               if (eventTimeTicks < 611040780000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 611173764000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 611173800000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 611355276000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 611488260000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 611488296000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 611675820000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 611802756000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 611802792000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // Six hours from 611802792000000000 up to the block bound. The next block opens
               // with 5 h, so the offset drops at 611990316000000000.
               return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
            }

            // This block holds two thresholds that do not change the offset, one for 6 h and one
            // for 5 h. It has fewer real changes than its neighbours.
            if (eventTimeTicks < 613701864000000000)
            {
               if (eventTimeTicks < 612123300000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 612123336000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 612304812000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 612437796000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 612437832000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // Ticks from 612437832000000000 to 612519840000000000 get 6 h, and the next check
               // keeps 6 h as well. So the 6 h stretch continues past this threshold unchanged.
               if (eventTimeTicks < 612519840000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // Still 6 h. The combined six-hour span formed with the check above runs from
               // 612437832000000000 to 612553644000000000.
               if (eventTimeTicks < 612553644000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // Five hours from 612553644000000000. The fall-through below keeps the same 5 h up
               // to the block bound, so the offset also stays unchanged across 613661832000000000.
               if (eventTimeTicks < 613661832000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // Example: local ticks 613680000000000000 fail the check above and return
               // 613680180000000000. The next block opens with 6 h at 613701864000000000.
               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // The first two checks of this block both add 6 h: ticks from 613701864000000000 to
            // 613883340000000000 share one offset across two branches.
            if (eventTimeTicks < 614645352000000000)
            {
               // Another threshold that leaves the offset at 6 h on both sides, like the pair near
               // 612519840000000000.
               if (eventTimeTicks < 613782144000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 613883340000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 614016324000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 614016360000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 614197836000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 614330820000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 614330856000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 614512332000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // Five hours from 614512332000000000 to the block bound 614645352000000000. The
               // flat run below starts with 6 h, so the offset rises at the bound.
               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // The rest of the first top-level range is not wrapped in a block. Its checks run
            // directly, with the implicit lower bound 614645352000000000.
            if (eventTimeTicks < 614826828000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 614959812000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 614959848000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 615147372000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 615274308000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 615274344000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 615461868000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 615594852000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 615594888000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            // Ticks from 615594888000000000 up to the top-level bound 615776364000000000 get 6 h.
            // The second top-level range opens with 5 h.
            return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
         }

         // The second top-level range handles ticks from 615776364000000000 to 626191020000000000.
         // Like the first, it is split into nine inner blocks followed by a flat run.
         if (eventTimeTicks < 626191020000000000)
         {
            // Example: local ticks 615800000000000000 fall below 615909348000000000 and return
            // 615800180000000000.
            if (eventTimeTicks < 616883076000000000)
            {
               if (eventTimeTicks < 615909348000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 615909384000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 616090860000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 616223844000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 616223880000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 616405356000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 616538340000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 616538376000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 616719852000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // Five hours from 616719852000000000 to the block bound. The hour that ends at
               // 616883112000000000 is completed in the next block.
               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // This block spans 616883076000000000 to 617826600000000000. Its six-hour stretches
            // last 157,284,000,000,000 ticks each (4,369 hours): 617040396000000000 minus
            // 616883112000000000.
            if (eventTimeTicks < 617826600000000000)
            {
               // Completes the one-hour five-hour band that straddles the block bound
               // 616883076000000000.
               if (eventTimeTicks < 616883112000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 617040396000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 617197572000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 617197608000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 617354892000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 617512068000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 617512104000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 617669388000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // Covers 617669388000000000 to 617826600000000000 with 5 h. The next block's
               // opening branch adds 6 h, so the offset rises at the bound.
               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // A block that opens and closes with six-hour branches, with three one-hour five-hour
            // bands inside.
            if (eventTimeTicks < 618933420000000000)
            {
               // Example: local ticks 617900000000000000 return 617900216000000000.
               if (eventTimeTicks < 617983884000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 618141060000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 618141096000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 618298380000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 618461604000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 618461640000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 618618924000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 618776100000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 618776136000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
            }

            // Ticks from 618933420000000000 on; it opens in a five-hour stretch because the
            // previous block ended on 6 h.
            if (eventTimeTicks < 620040132000000000)
            {
               if (eventTimeTicks < 619090596000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 619090632000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 619247916000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 619405092000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 619405128000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 619562412000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 619719588000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 619719624000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 619876908000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // Entered at 620040132000000000, one hour before the five-hour band completed by its
            // first check ends.
            if (eventTimeTicks < 620983620000000000)
            {
               if (eventTimeTicks < 620040168000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 620191404000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 620354628000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 620354664000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // Ticks from 620354664000000000 to 620409024000000000 get 6 h, and so does the next
               // band. The threshold here therefore leaves the result unchanged.
               if (eventTimeTicks < 620409024000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // Together with the check above, 6 h covers 620354664000000000 up to
               // 620511948000000000. The drop to 5 h comes only at the larger value.
               if (eventTimeTicks < 620511948000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 620669124000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 620669160000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 620826444000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // Entered at 620983620000000000, one hour before the five-hour band completed by its
            // first check ends.
            if (eventTimeTicks < 621933192000000000)
            {
               if (eventTimeTicks < 620983656000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 621140940000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 621298116000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 621298152000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 621455436000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 621612612000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 621612648000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 621769932000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               // Five hours from 621769932000000000 to 621933192000000000. The next block begins
               // with 6 h.
               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // This block starts and ends in six-hour stretches. It is the last block of the second
            // range to end on 6 h.
            if (eventTimeTicks < 622979532000000000)
            {
               if (eventTimeTicks < 622090476000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 622247652000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 622247688000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 622404972000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 622562148000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 622562184000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               // Six hours from 622562184000000000 only up to 622622700000000000, a span of
               // 60,516,000,000,000 ticks (1,681 hours). It is shorter than the
               // 157,284,000,000,000-tick six-hour stretches elsewhere in this range.
               if (eventTimeTicks < 622622700000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 622876644000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 622876680000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
            }

            // Opens in a five-hour stretch that began at 622979532000000000.
            if (eventTimeTicks < 624140676000000000)
            {
               if (eventTimeTicks < 623191140000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 623191176000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 623348460000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 623511684000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 623511720000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 623662956000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 623826180000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 623826216000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 623983500000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // Entered at 624140676000000000, again one hour before the five-hour band closed by
            // its first check ends.
            if (eventTimeTicks < 625084200000000000)
            {
               if (eventTimeTicks < 624140712000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 624297996000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 624455172000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 624455208000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 624612492000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 624769668000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 624769704000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 624926988000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // Flat run of the second range, reached for ticks from 625084200000000000 on. Example:
            // 625100000000000000 returns 625100216000000000.
            if (eventTimeTicks < 625241484000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 625404708000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 625404744000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 625555980000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 625719204000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 625719240000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 625876524000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 626033700000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 626033736000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            // Six hours from 626033736000000000 to the top-level bound 626191020000000000. The
            // third range opens with 5 h.
            return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
         }

         // The third top-level range covers 626191020000000000 to 636768900000000000, again as
         // nine blocks and a flat run.
         if (eventTimeTicks < 636768900000000000)
         {
            // Example: local ticks 626200000000000000 fall below 626348196000000000 and return
            // 626200180000000000.
            if (eventTimeTicks < 627297732000000000)
            {
               if (eventTimeTicks < 626348196000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 626348232000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 626505516000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 626662692000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 626662728000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 626801868000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 626977188000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 626977224000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 627116364000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            if (eventTimeTicks < 628241256000000000)
            {
               // Completes the five-hour hour that began at the previous block's bound
               // 627297732000000000.
               if (eventTimeTicks < 627297768000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 627430860000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 627612228000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 627612264000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 627745356000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 627926724000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 627926760000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 628065900000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // The previous block ended on 5 h, so this one opens with 6 h at 628241256000000000.
            if (eventTimeTicks < 629323884000000000)
            {
               if (eventTimeTicks < 628380396000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 628555716000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 628555752000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 628694892000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 628876260000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 628876296000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 629009388000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 629190756000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 629190792000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
            }

            if (eventTimeTicks < 630448740000000000)
            {
               if (eventTimeTicks < 629505252000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 629505288000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 629644428000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 629819748000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 629819784000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 629958924000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 630134244000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 630134280000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 630273420000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // Its first check finishes the one-hour band that straddles 630448740000000000.
            if (eventTimeTicks < 631398312000000000)
            {
               if (eventTimeTicks < 630448776000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 630587916000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 630769284000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 630769320000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 630902412000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 631083780000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 631083816000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 631216908000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // Opens with 6 h at 631398312000000000 and ends on 6 h, so the next block starts at 5
            // h.
            if (eventTimeTicks < 632480940000000000)
            {
               if (eventTimeTicks < 631537452000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 631712772000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 631712808000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 631851948000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 632027268000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 632027304000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 632166444000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 632347812000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 632347848000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
            }

            // From here on the six-hour stretches are shorter. For example, 6 h runs from
            // 632976840000000000 to 633091788000000000, which is 114,948,000,000,000 ticks (3,193
            // hours).
            if (eventTimeTicks < 633611844000000000)
            {
               if (eventTimeTicks < 632662308000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 632662344000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 632795436000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 632976804000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 632976840000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 633091788000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 633297348000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 633297384000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 633406284000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // Its first check completes the hour that starts at 633611844000000000.
            if (eventTimeTicks < 634561416000000000)
            {
               if (eventTimeTicks < 633611880000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 633720780000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 633926340000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 633926376000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 634041324000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 634246884000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 634246920000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 634355820000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
            }

            // Starts with 6 h at 634561416000000000 and ends on 6 h up to 635613804000000000.
            if (eventTimeTicks < 635613804000000000)
            {
               if (eventTimeTicks < 634670316000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 634875876000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 634875912000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 634984812000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 635190372000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 635190408000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 635299308000000000)
               	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 635504868000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               if (eventTimeTicks < 635504904000000000)
               	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

               return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
            }

            // Flat run of the third range, with an implicit lower bound of 635613804000000000.
            if (eventTimeTicks < 635819364000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 635819400000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 635934348000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 636139908000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 636139944000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 636248844000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 636454404000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 636454440000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 636563340000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            // Five hours from 636563340000000000 up to the top-level bound. The band's closing
            // hour is checked first thing in the next range.
            return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
         }

         // This range has no inner blocks: its checks run directly, each implicitly bounded below
         // by the check before it.
         if (eventTimeTicks < 637718472000000000)
         {
            // Completes the one-hour band across the top-level bound 636768900000000000. Example:
            // 636768920000000000 returns 636769100000000000.
            if (eventTimeTicks < 636768936000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 636877836000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 637083396000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 637083432000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 637192332000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 637397892000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 637397928000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 637512876000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
         }

         // Ticks from 637718472000000000 to 638770860000000000. The range starts and ends in
         // six-hour stretches.
         if (eventTimeTicks < 638770860000000000)
         {
            if (eventTimeTicks < 637827372000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 638032932000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 638032968000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 638141868000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 638347428000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 638347464000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 638456364000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 638661924000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 638661960000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            // Six hours from 638661960000000000 to 638770860000000000. The next range begins with
            // 5 h.
            return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
         }

         // Ticks from 638770860000000000 on. The range opens in a five-hour stretch.
         if (eventTimeTicks < 639925956000000000)
         {
            // Example: local ticks 638900000000000000 return 638900180000000000.
            if (eventTimeTicks < 638976420000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 638976456000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 639085356000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 639290916000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 639290952000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 639405900000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 639611460000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 639611496000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 639720396000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
         }

         // Entered one hour before the five-hour band closed by its first check ends, at
         // 639925992000000000.
         if (eventTimeTicks < 640869480000000000)
         {
            if (eventTimeTicks < 639925992000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 640034892000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 640240452000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 640240488000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 640349388000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 640554948000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 640554984000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 640663884000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);
         }

         // Opens with 6 h at 640869480000000000, and its fall-through also adds 6 h.
         if (eventTimeTicks < 641927916000000000)
         {
            if (eventTimeTicks < 640984428000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 641189988000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 641190024000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 641298924000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 641504484000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 641504520000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 641613420000000000)
            	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 641818980000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            if (eventTimeTicks < 641819016000000000)
            	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

            // Six hours from 641819016000000000 up to 641927916000000000, the last top-level
            // bound. The remaining checks run without any enclosing block.
            return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
         }

         // Final flat run, reached for every tick at or above 641927916000000000. The six-hour
         // spans here are 108,900,000,000,000 ticks each (3,025 hours), for example
         // 642242412000000000 minus 642133512000000000.
         if (eventTimeTicks < 642133476000000000)
         	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

         if (eventTimeTicks < 642133512000000000)
         	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

         if (eventTimeTicks < 642242412000000000)
         	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

         if (eventTimeTicks < 642447972000000000)
         	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

         if (eventTimeTicks < 642448008000000000)
         	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

         if (eventTimeTicks < 642556908000000000)
         	return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);

         if (eventTimeTicks < 642762468000000000)
         	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

         // The last one-hour five-hour band, from 642762468000000000 to 642762504000000000.
         if (eventTimeTicks < 642762504000000000)
         	return new DateTime(eventTimeTicks + 180000000000, DateTimeKind.Utc);

         // Every tick from 642762504000000000 on gets 6 h; no later threshold exists. Example:
         // 643000000000000000 returns 643000216000000000. Inputs above DateTime.MaxValue.Ticks
         // minus 216000000000 make this constructor throw ArgumentOutOfRangeException.
         return new DateTime(eventTimeTicks + 216000000000, DateTimeKind.Utc);
      }
   }
}
