/*
 * Converts a wall-clock DateTime to UTC by finding which range of a fixed table its tick count
 * falls in and adding that range's offset. The table is written as nested if/else chains: a
 * three-way top-level split, a second-level chain inside each part, and inner chains inside most
 * of those, so a lookup makes a few dozen comparisons at most instead of walking every threshold.
 * Only three offsets occur: 251960000000 ticks below the lowest threshold, then 252000000000 (7
 * hours) and 216000000000 (6 hours), which alternate. The method reads no fields and keeps no
 * state, so its result depends on the argument alone.
 */
using System;

namespace DorroRio.TimeZone
{
    sealed partial class Converter10 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// This is an explicit implementation of ITimeConverter.LocalToUtc, so it is reached only
        /// through an ITimeConverter reference and not through a Converter10-typed variable. The
        /// Kind of the argument is never checked, so a value marked Utc or Unspecified gets the
        /// same offset as one marked Local. Every branch builds the result with DateTimeKind.Utc.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // A tick is 100 nanoseconds, so one second is 10000000 ticks, one hour is 36000000000
            // and one day is 864000000000. All thresholds and offsets below use this unit and are
            // applied straight to this value, with no conversion to calendar fields.
            var ticks = local.Ticks;

            // This is the first top-level test. Along every chain the thresholds must stay
            // ascending, because the first test that passes picks the offset; a threshold placed
            // out of order would hide the ranges after it. Each comparison is strict, so a value
            // equal to a threshold belongs to the range that starts there.
            if (ticks < 627926760000000000)
            {
                // The first group's second level starts here. This inner chain covers every value
                // below 605652012000000000.
                if (ticks < 605652012000000000)
                {
                    // This is the lowest range, from 0 up to 594179280000000000. It is the only
                    // range whose offset is not a whole number of hours.
                    if (ticks < 594179280000000000)
                    {
			            // 251960000000 ticks is 25196 seconds, that is 6 h 59 min 56 s. For
			            // example, 594000000000000000 becomes 594000251960000000.
			            // DateTime.MinValue (0) also lands here, so the smallest input still gives
			            // a valid result.
			            return new DateTime(ticks + 251960000000L, DateTimeKind.Utc);
                    }
                    else if (ticks < 604946016000000000)
                    {
			            // 7 hours. This range and the next both add 252000000000, so crossing
			            // 604946016000000000 leaves the result unchanged; the split only divides
			            // the table.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 605023020000000000)
                    {
			            // Still 7 hours, up to 605023020000000000, where the offset drops to 6
			            // hours.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 605204388000000000)
                    {
			            // 6 hours (216000000000 ticks), from 605023020000000000 up to
			            // 605204388000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 605204424000000000)
                    {
			            // This is a one-hour window: 605204424000000000 minus 605204388000000000
			            // is 36000000000 ticks. It keeps the 6-hour offset of the range before it,
			            // and the next range switches to 7 hours. Local values inside it would
			            // also fit the 7-hour offset, and the code always picks the earlier UTC
			            // instant. For example, 605204400000000000 gives 605204616000000000, while
			            // 605204424000000000 gives 605204676000000000. No input yields a UTC value
			            // from 605204640000000000 up to 605204676000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 605337516000000000)
                    {
			            // The offset is back to 7 hours until 605337516000000000. At this 7-to-6
			            // change no window is carved out, so local values one hour apart give the
			            // same UTC result: 605337480000000000 plus 252000000000 and
			            // 605337516000000000 plus 216000000000 both give 605337732000000000.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 605518884000000000)
                    {
			            // 6 hours, from 605337516000000000 up to the next one-hour window.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 605518920000000000)
                    {
			            // The window runs from 605518884000000000 to 605518920000000000, again on
			            // 6 hours. It starts 314496000000000 ticks, that is 364 days, after the
			            // window at 605204388000000000. Later windows follow the same layout: a
			            // 6-hour range, a one-hour window still on 6 hours, then 7 hours.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 7 hours, from 605518920000000000 to this chain's bound,
			            // 605652012000000000.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 613701864000000000)
                {
                    // This is the first group's second range, from 605652012000000000 up to
                    // 613701864000000000. As in every inner chain, the final else needs no test
                    // because the enclosing condition already caps it.
                    if (ticks < 605839428000000000)
                    {
			            // The offset falls from 7 to 6 hours exactly at 605652012000000000, the
			            // enclosing boundary.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 605839464000000000)
                    {
			            // One-hour window from 605839428000000000 to 605839464000000000, still on
			            // 6 hours, before 7 hours resumes.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 605966508000000000)
                    {
			            // 7 hours until 605966508000000000.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 606014820000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 606014856000000000)
                    {
			            // One-hour window from 606014820000000000 to 606014856000000000, on 6
			            // hours.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 612519840000000000)
                    {
			            // 7 hours over a long stretch. The split at 612519840000000000 into this
			            // range and the next returns the same offset on both sides.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 612553644000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 613661796000000000)
                    {
			            // 6 hours from 612553644000000000. The next branch also returns 6 hours,
			            // so the result stays the same across 613661796000000000 up to this
			            // chain's bound. This stretch contains no one-hour window.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 620669124000000000)
                {
                    // This chain covers values from 613701864000000000 up to 620669124000000000.
                    // At 613701864000000000 the offset rises from 6 to 7 hours with no one-hour
                    // window in front. So no input yields a UTC value from 613702080000000000 up
                    // to 613702116000000000: the value just before the threshold gives
                    // 613702079999999999, and the threshold itself gives 613702116000000000.
                    if (ticks < 613782144000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 619876908000000000)
                    {
			            // Still 7 hours; the boundary at 613782144000000000 does not change the
			            // result.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 620040132000000000)
                    {
			            // 6 hours from 619876908000000000. The next branch is the one-hour window
			            // from 620040132000000000 to 620040168000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 620040168000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 620191404000000000)
                    {
			            // 7 hours until 620191404000000000.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 620354628000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 620354664000000000)
                    {
			            // The window runs from 620354628000000000 to 620354664000000000. It starts
			            // 314496000000000 ticks (364 days) after the previous window's start.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 620409024000000000)
                    {
			            // There are two 7-hour ranges, split at 620409024000000000, with the same
			            // result on both sides. The 7-hour offset ends at 620511948000000000.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 620511948000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 6 hours, from 620511948000000000 to the group bound 620669124000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 621612648000000000)
                {
                    // This chain covers values from 620669124000000000 up to 621612648000000000.
                    // Its first branch is the one-hour window from 620669124000000000 to
                    // 620669160000000000. The window begins at the enclosing bound, so the 6-hour
                    // range before it ends in the previous chain and the window itself sits in
                    // this one.
                    if (ticks < 620669160000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 620826444000000000)
                    {
			            // 7 hours until 620826444000000000.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 620983620000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 620983656000000000)
                    {
			            // One-hour window from 620983620000000000 to 620983656000000000, still on
			            // 6 hours.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 621140940000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 621298116000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 621298152000000000)
                    {
			            // One-hour window from 621298116000000000 to 621298152000000000, still on
			            // 6 hours. The 7-hour offset follows until 621455436000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 621455436000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 6 hours up to 621612648000000000. At that bound the next chain starts
			            // straight on 7 hours, so this 6-to-7 change has no one-hour window, like
			            // the one at 613701864000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 622622700000000000)
                {
                    // This chain covers values from 621612648000000000 up to 622622700000000000.
                    // It and every later chain are built from the same pieces: 7-hour ranges,
                    // 6-hour ranges and one-hour windows still on 6 hours.
                    if (ticks < 621769932000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 621933156000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 621933192000000000)
                    {
			            // One-hour window from 621933156000000000 to 621933192000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 622090476000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 622247652000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 622247688000000000)
                    {
			            // One-hour window from 622247652000000000 to 622247688000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 622404972000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 622562148000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 622562184000000000)
                    {
			            // One-hour window from 622562148000000000 to 622562184000000000. The
			            // 7-hour offset then runs to this chain's bound, 622622700000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 623826180000000000)
                {
                    // This chain covers values from 622622700000000000 up to 623826180000000000.
                    // It opens on 6 hours, so the 7-to-6 change falls exactly on the enclosing
                    // bound.
                    if (ticks < 622876644000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 622876680000000000)
                    {
			            // One-hour window from 622876644000000000 to 622876680000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 622979532000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 623191140000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 623191176000000000)
                    {
			            // One-hour window from 623191140000000000 to 623191176000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 623348460000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 623511684000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 623511720000000000)
                    {
			            // One-hour window from 623511684000000000 to 623511720000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 623662956000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 6 hours, from 623662956000000000 to the bound 623826180000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 624769704000000000)
                {
                    // This chain covers values from 623826180000000000 up to 624769704000000000.
                    // Like the chain at 620669124000000000, it opens with a one-hour window,
                    // 623826180000000000 to 623826216000000000, that starts on the enclosing
                    // bound.
                    if (ticks < 623826216000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 623983500000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 624140676000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 624140712000000000)
                    {
			            // One-hour window from 624140676000000000 to 624140712000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 624297996000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 624455172000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 624455208000000000)
                    {
			            // One-hour window from 624455172000000000 to 624455208000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 624612492000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 6 hours from 624612492000000000 up to 624769704000000000. The next chain
			            // starts there on 7 hours, without a one-hour window.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 625876524000000000)
                {
                    // This chain covers values from 624769704000000000 up to 625876524000000000.
                    if (ticks < 624926988000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 625084164000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 625084200000000000)
                    {
			            // One-hour window from 625084164000000000 to 625084200000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 625241484000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 625404708000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 625404744000000000)
                    {
			            // One-hour window from 625404708000000000 to 625404744000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 625555980000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 625719204000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 625719240000000000)
                    {
			            // One-hour window from 625719204000000000 to 625719240000000000. The
			            // 7-hour offset follows up to the bound 625876524000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 626977188000000000)
                {
                    // This chain covers values from 625876524000000000 up to 626977188000000000
                    // and starts on 6 hours.
                    if (ticks < 626033700000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 626033736000000000)
                    {
			            // One-hour window from 626033700000000000 to 626033736000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 626191020000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 626348196000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 626348232000000000)
                    {
			            // One-hour window from 626348196000000000 to 626348232000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 626505516000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 626662692000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 626662728000000000)
                    {
			            // One-hour window from 626662692000000000 to 626662728000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 626801868000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 6 hours, from 626801868000000000 up to 626977188000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 626977224000000000)
                {
			        // From here the first group continues as a flat chain with no inner nesting.
			        // This branch is the window from 626977188000000000 to 626977224000000000; the
			        // chain bound separates it from the 6-hour range before it.
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else if (ticks < 627116364000000000)
                {
			        // 7 hours until 627116364000000000.
			        return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                else if (ticks < 627297732000000000)
                {
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else if (ticks < 627297768000000000)
                {
			        // One-hour window from 627297732000000000 to 627297768000000000.
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else if (ticks < 627430860000000000)
                {
			        return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                else if (ticks < 627612228000000000)
                {
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else if (ticks < 627612264000000000)
                {
			        // One-hour window from 627612228000000000 to 627612264000000000.
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else if (ticks < 627745356000000000)
                {
			        // 7 hours until 627745356000000000.
			        return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                else
                {
			        // 6 hours up to the top-level bound 627926760000000000. The second group
			        // begins on 7 hours, so there is no one-hour window at that bound.
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
            }
            else if (ticks < 638456364000000000)
            {
                // The second top-level group covers 627926760000000000 up to 638456364000000000,
                // with the same two-level layout as the first. This inner chain ends at
                // 629009388000000000.
                if (ticks < 629009388000000000)
                {
                    if (ticks < 628065900000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 628241220000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 628241256000000000)
                    {
			            // One-hour window from 628241220000000000 to 628241256000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 628380396000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 628555716000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 628555752000000000)
                    {
			            // One-hour window from 628555716000000000 to 628555752000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 628694892000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 628876260000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 628876296000000000)
                    {
			            // One-hour window from 628876260000000000 to 628876296000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 7 hours, from 628876296000000000 to the bound 629009388000000000.
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 630134244000000000)
                {
                    // This chain covers values from 629009388000000000 up to 630134244000000000
                    // and starts on 6 hours.
                    if (ticks < 629190756000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 629190792000000000)
                    {
			            // One-hour window from 629190756000000000 to 629190792000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 629323884000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 629505252000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 629505288000000000)
                    {
			            // One-hour window from 629505252000000000 to 629505288000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 629644428000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 629819748000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 629819784000000000)
                    {
			            // One-hour window from 629819748000000000 to 629819784000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 629958924000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 6 hours, from 629958924000000000 to the bound 630134244000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 631083816000000000)
                {
                    // This chain opens with the window from 630134244000000000 to
                    // 630134280000000000, which starts on the enclosing bound.
                    if (ticks < 630134280000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630273420000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448740000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630448776000000000)
                    {
			            // One-hour window from 630448740000000000 to 630448776000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630587916000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630769284000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630769320000000000)
                    {
			            // One-hour window from 630769284000000000 to 630769320000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 630902412000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 6 hours up to 631083816000000000, where the next chain starts on 7 hours
			            // with no one-hour window.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 632166444000000000)
                {
                    if (ticks < 631216908000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 631398276000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 631398312000000000)
                    {
			            // One-hour window from 631398276000000000 to 631398312000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 631537452000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 631712772000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 631712808000000000)
                    {
			            // One-hour window from 631712772000000000 to 631712808000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 631851948000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 632027268000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 632027304000000000)
                    {
			            // One-hour window from 632027268000000000 to 632027304000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 633297348000000000)
                {
                    // This chain covers values from 632166444000000000 up to 633297348000000000
                    // and starts on 6 hours.
                    if (ticks < 632347812000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 632347848000000000)
                    {
			            // One-hour window from 632347812000000000 to 632347848000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 632480940000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 632662308000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 632662344000000000)
                    {
			            // One-hour window from 632662308000000000 to 632662344000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 632795436000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 632976804000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 632976840000000000)
                    {
			            // One-hour window from 632976804000000000 to 632976840000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 633091788000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 6 hours, from 633091788000000000 to the bound 633297348000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 634246920000000000)
                {
                    // This chain opens with the window from 633297348000000000 to
                    // 633297384000000000, on the enclosing bound.
                    if (ticks < 633297384000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 633406284000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 633611844000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 633611880000000000)
                    {
			            // One-hour window from 633611844000000000 to 633611880000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 633720780000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 633926340000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 633926376000000000)
                    {
			            // One-hour window from 633926340000000000 to 633926376000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634041324000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 635299308000000000)
                {
                    // This chain covers values from 634246920000000000 up to 635299308000000000.
                    // It starts on 7 hours with no window before it.
                    if (ticks < 634355820000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634561380000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634561416000000000)
                    {
			            // One-hour window from 634561380000000000 to 634561416000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634670316000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634875876000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634875912000000000)
                    {
			            // One-hour window from 634875876000000000 to 634875912000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 634984812000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635190372000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635190408000000000)
                    {
			            // One-hour window from 635190372000000000 to 635190408000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 636454404000000000)
                {
                    // This chain covers values from 635299308000000000 up to 636454404000000000
                    // and starts on 6 hours.
                    if (ticks < 635504868000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635504904000000000)
                    {
			            // One-hour window from 635504868000000000 to 635504904000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635613804000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635819364000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635819400000000000)
                    {
			            // One-hour window from 635819364000000000 to 635819400000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 635934348000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 636139908000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 636139944000000000)
                    {
			            // One-hour window from 636139908000000000 to 636139944000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 636248844000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 637397928000000000)
                {
                    // This chain opens with the window from 636454404000000000 to
                    // 636454440000000000, on the enclosing bound.
                    if (ticks < 636454440000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 636563340000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 636768900000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 636768936000000000)
                    {
			            // One-hour window from 636768900000000000 to 636768936000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 636877836000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 637083396000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 637083432000000000)
                    {
			            // One-hour window from 637083396000000000 to 637083432000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 637192332000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 6 hours, from 637192332000000000 up to 637397928000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 637512876000000000)
                {
			        // The second group continues as a flat chain. It starts on 7 hours at
			        // 637397928000000000 with no window before it.
			        return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                else if (ticks < 637718436000000000)
                {
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else if (ticks < 637718472000000000)
                {
			        // One-hour window from 637718436000000000 to 637718472000000000.
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else if (ticks < 637827372000000000)
                {
			        return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638032932000000000)
                {
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638032968000000000)
                {
			        // One-hour window from 638032932000000000 to 638032968000000000.
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638141868000000000)
                {
			        return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638347428000000000)
                {
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638347464000000000)
                {
			        // One-hour window from 638347428000000000 to 638347464000000000.
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else
                {
			        // 7 hours, up to the top-level bound 638456364000000000.
			        return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
            }
            else
            {
                // The third top-level group covers every value from 638456364000000000 upward; it
                // has no upper bound.
                if (ticks < 639611460000000000)
                {
                    if (ticks < 638661924000000000)
                    {
			            // 6 hours, from 638456364000000000 to 638661924000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 638661960000000000)
                    {
			            // One-hour window from 638661924000000000 to 638661960000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 638770860000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 638976420000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 638976456000000000)
                    {
			            // One-hour window from 638976420000000000 to 638976456000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 639085356000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 639290916000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 639290952000000000)
                    {
			            // One-hour window from 639290916000000000 to 639290952000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 639405900000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 640554984000000000)
                {
                    // This chain opens with the window from 639611460000000000 to
                    // 639611496000000000, on the enclosing bound.
                    if (ticks < 639611496000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 639720396000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 639925956000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 639925992000000000)
                    {
			            // One-hour window from 639925956000000000 to 639925992000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 640034892000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 640240452000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 640240488000000000)
                    {
			            // One-hour window from 640240452000000000 to 640240488000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 640349388000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 641613420000000000)
                {
                    // This chain covers values from 640554984000000000 up to 641613420000000000.
                    // It starts on 7 hours with no window before it.
                    if (ticks < 640663884000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 640869444000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 640869480000000000)
                    {
			            // One-hour window from 640869444000000000 to 640869480000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 640984428000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641189988000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641190024000000000)
                    {
			            // One-hour window from 641189988000000000 to 641190024000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641298924000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641504484000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641504520000000000)
                    {
			            // One-hour window from 641504484000000000 to 641504520000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 642762468000000000)
                {
                    // This chain covers values from 641613420000000000 up to 642762468000000000
                    // and starts on 6 hours.
                    if (ticks < 641818980000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641819016000000000)
                    {
			            // One-hour window from 641818980000000000 to 641819016000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 641927916000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 642133476000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 642133512000000000)
                    {
			            // One-hour window from 642133476000000000 to 642133512000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 642242412000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 642447972000000000)
                    {
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 642448008000000000)
                    {
			            // One-hour window from 642447972000000000 to 642448008000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                    else if (ticks < 642556908000000000)
                    {
			            return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                    }
                    else
                    {
			            // 6 hours, from 642556908000000000 up to 642762468000000000.
			            return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                    }
                }
                else if (ticks < 642762504000000000)
                {
			        // This is the last one-hour window, from 642762468000000000 to
			        // 642762504000000000, still on 6 hours.
			        return new DateTime(ticks + 216000000000, DateTimeKind.Utc);
                }
                else
                {
			        // 7 hours applies to every value from 642762504000000000 up to
			        // DateTime.MaxValue, since no thresholds come after it. For inputs within
			        // 252000000000 ticks of DateTime.MaxValue.Ticks (3155378975999999999), the sum
			        // is out of range and the DateTime constructor throws
			        // ArgumentOutOfRangeException.
			        return new DateTime(ticks + 252000000000, DateTimeKind.Utc);
                }
            }
        }
    }
}
