/*
 * Finds the next daylight-saving change instant for this converter's zone by searching a fixed,
 * ascending table of UTC tick values written out as nested comparisons. It also builds the zone's
 * list of UTC thresholds on first request and caches it for later callers. Input that is not
 * already UTC goes through the converter's own LocalToUtc first, so every comparison is made on
 * UTC ticks and every returned DateTime carries DateTimeKind.Utc. The cached threshold list lives
 * in a field shared by all threads; it is created under a lock on first use and reused after that.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter7 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Cache behind GetUtcThresholds. It stays null until a call stores the result of
        /// InitializeUtcThresholds, it is written only while _lockUtcObj is held, and afterwards
        /// the same list object is handed out to every caller.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        // ----------------------------------------------------------------------------
        /// <summary>Get the next time that the time zone will change due to DST changes</summary>
        /// <param name="current">The reference time.</param>
        /// <returns>The next DST change time.</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified values take this branch, so an Unspecified time is read
            // as this zone's local time before the search. A value already marked Utc is used
            // unchanged.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);

            // The table is kept as raw tick counts, which are 100-nanosecond units since
            // 0001-01-01. The search therefore compares plain longs, and Kind plays no part once
            // the value is in UTC.
            var ticks = current.Ticks;
            // The search is a decision tree. Outer tests like this one split time into consecutive
            // spans. Inside this span and the next, block tests pick a group of ten entries, and
            // the linear tests inside a group return the first entry strictly greater than ticks.
            // This span holds 100 entries: nine blocks of ten plus a flat tail of ten. Only values
            // below 621455580000000000 enter it.
            if (ticks < 621455580000000000L)
            {
                // First block of the first span. It covers every ticks value below
                // 606311388000000000, including values earlier than any entry in the table.
                if (ticks < 606311388000000000L)
                {
                    // Values before the earliest entry, down to DateTime.MinValue with ticks 0,
                    // all get this first entry. For example, ticks 0 returns 594179460000000000.
                    if (ticks < 594179460000000000L) 
                        return new DateTime(594179460000000000L, DateTimeKind.Utc);
                    
                    // The tests use strict less-than, so an input sitting exactly on a change gets
                    // the following change. For example, ticks 594179460000000000 fails the test
                    // above and returns 605023164000000000 here.
                    if (ticks < 605023164000000000L)
                        return new DateTime(605023164000000000L, DateTimeKind.Utc);

                    // Same rule at the next boundary. Ticks 605023164000000000 fails the two
                    // earlier tests and returns 605204568000000000.
                    if (ticks < 605204568000000000L) 
                        return new DateTime(605204568000000000L, DateTimeKind.Utc);
                    
                    if (ticks < 605337660000000000L)
                        return new DateTime(605337660000000000L, DateTimeKind.Utc);

                    if (ticks < 605519064000000000L) 
                        return new DateTime(605519064000000000L, DateTimeKind.Utc);
                    
                    if (ticks < 605652156000000000L)
                        return new DateTime(605652156000000000L, DateTimeKind.Utc);

                    if (ticks < 605839608000000000L)
                        return new DateTime(605839608000000000L, DateTimeKind.Utc);

                    if (ticks < 605990844000000000L) 
                        return new DateTime(605990844000000000L, DateTimeKind.Utc);
                   
                    if (ticks < 606123864000000000L) 
                        return new DateTime(606123864000000000L, DateTimeKind.Utc);

                    // Reached only for ticks from 606123864000000000 up to just below the block
                    // bound 606311388000000000. The answer is the bound itself. Each block's final
                    // return equals its bound, so consecutive blocks join without gaps.
                    return new DateTime(606311388000000000L, DateTimeKind.Utc);
                } // end first

                // Second block, for ticks from 606311388000000000 up to just below
                // 607883868000000000. A value equal to the previous block's bound falls through to
                // here and gets this block's first entry.
                if (ticks < 607883868000000000L)
                {
                    // Example: ticks 606311388000000000 (the previous bound) fails that bound's
                    // strict test and returns 606438360000000000 here.
                    if (ticks < 606438360000000000L) 
                        return new DateTime(606438360000000000L, DateTimeKind.Utc);
                    
                    if (ticks < 606625884000000000L) 
                        return new DateTime(606625884000000000L, DateTimeKind.Utc);

                    if (ticks < 606758904000000000L) 
                        return new DateTime(606758904000000000L, DateTimeKind.Utc);
                
                    if (ticks < 606940380000000000L) 
                        return new DateTime(606940380000000000L, DateTimeKind.Utc);

                    if (ticks < 607073400000000000L) 
                        return new DateTime(607073400000000000L, DateTimeKind.Utc);

                    if (ticks < 607254876000000000L) 
                        return new DateTime(607254876000000000L, DateTimeKind.Utc);

                    if (ticks < 607387896000000000L) 
                        return new DateTime(607387896000000000L, DateTimeKind.Utc);

                    if (ticks < 607569372000000000L) 
                        return new DateTime(607569372000000000L, DateTimeKind.Utc);

                    if (ticks < 607702392000000000L) 
                        return new DateTime(607702392000000000L, DateTimeKind.Utc);

                    // Covers ticks from 607702392000000000 up to just below the block bound
                    // 607883868000000000.
                    return new DateTime(607883868000000000L, DateTimeKind.Utc);
                }

                // Third block, for ticks from 607883868000000000 up to just below
                // 609462396000000000.
                if (ticks < 609462396000000000L)
                {
                    if (ticks < 608016888000000000L) 
                        return new DateTime(608016888000000000L, DateTimeKind.Utc);

                    if (ticks < 608204412000000000L) 
                        return new DateTime(608204412000000000L, DateTimeKind.Utc);

                    if (ticks < 608337432000000000L) 
                        return new DateTime(608337432000000000L, DateTimeKind.Utc);
                    
                    if (ticks < 608518908000000000L) 
                        return new DateTime(608518908000000000L, DateTimeKind.Utc);

                    if (ticks < 608651928000000000L) 
                        return new DateTime(608651928000000000L, DateTimeKind.Utc);

                    if (ticks < 608833404000000000L) 
                        return new DateTime(608833404000000000L, DateTimeKind.Utc);

                    if (ticks < 608966424000000000L) 
                        return new DateTime(608966424000000000L, DateTimeKind.Utc);

                    if (ticks < 609147900000000000L) 
                        return new DateTime(609147900000000000L, DateTimeKind.Utc);


                    if (ticks < 609280920000000000L) 
                        return new DateTime(609280920000000000L, DateTimeKind.Utc);

                    // Covers ticks from 609280920000000000 up to just below the block bound
                    // 609462396000000000.
                    return new DateTime(609462396000000000L, DateTimeKind.Utc);
                }

                // Fourth block, for ticks from 609462396000000000 up to just below
                // 611040924000000000.
                if (ticks < 611040924000000000L)
                {
                    if (ticks < 609595416000000000L) 
                        return new DateTime(609595416000000000L, DateTimeKind.Utc);

                    if (ticks < 609782940000000000L) 
                        return new DateTime(609782940000000000L, DateTimeKind.Utc);

                    if (ticks < 609909912000000000L) 
                        return new DateTime(609909912000000000L, DateTimeKind.Utc);

                    if (ticks < 610097436000000000L) 
                        return new DateTime(610097436000000000L, DateTimeKind.Utc);

                    if (ticks < 610230456000000000L) 
                        return new DateTime(610230456000000000L, DateTimeKind.Utc);

                    if (ticks < 610411932000000000L) 
                        return new DateTime(610411932000000000L, DateTimeKind.Utc);

                    if (ticks < 610544952000000000L) 
                        return new DateTime(610544952000000000L, DateTimeKind.Utc);
                    
                    if (ticks < 610726428000000000L) 
                        return new DateTime(610726428000000000L, DateTimeKind.Utc);

                    if (ticks < 610859448000000000L) 
                        return new DateTime(610859448000000000L, DateTimeKind.Utc);

                    // Covers ticks from 610859448000000000 up to just below the block bound
                    // 611040924000000000.
                    return new DateTime(611040924000000000L, DateTimeKind.Utc);
                }

                // Fifth block, for ticks from 611040924000000000 up to just below
                // 612553788000000000.
                if (ticks < 612553788000000000L)
                {
                    if (ticks < 611173944000000000L) 
                        return new DateTime(611173944000000000L, DateTimeKind.Utc);

                    if (ticks < 611355420000000000L) 
                        return new DateTime(611355420000000000L, DateTimeKind.Utc);

                    if (ticks < 611488440000000000L) 
                        return new DateTime(611488440000000000L, DateTimeKind.Utc);

                    if (ticks < 611675964000000000L) 
                        return new DateTime(611675964000000000L, DateTimeKind.Utc);

                    if (ticks < 611802936000000000L) 
                        return new DateTime(611802936000000000L, DateTimeKind.Utc);

                    if (ticks < 611990460000000000L) 
                        return new DateTime(611990460000000000L, DateTimeKind.Utc);

                    if (ticks < 612123480000000000L) 
                        return new DateTime(612123480000000000L, DateTimeKind.Utc);

                    if (ticks < 612304956000000000L) 
                        return new DateTime(612304956000000000L, DateTimeKind.Utc);

                    if (ticks < 612437976000000000L) 
                        return new DateTime(612437976000000000L, DateTimeKind.Utc);

                    // Covers ticks from 612437976000000000 up to just below 612553788000000000,
                    // and returns that bound.
                    return new DateTime(612553788000000000L, DateTimeKind.Utc);
                }

                // Sixth block, for ticks from 612553788000000000 up to just below
                // 615147516000000000. Its first entry is 613702008000000000, so every input from
                // 612553788000000000 up to just below 613702008000000000 returns that single
                // value.
                if (ticks < 615147516000000000L)
                {
                    // Example: ticks 613000000000000000 is at least the previous bound
                    // 612553788000000000 but below 613702008000000000, so the result is
                    // 613702008000000000.
                    if (ticks < 613702008000000000L) 
                        return new DateTime(613702008000000000L, DateTimeKind.Utc);

                    if (ticks < 613883484000000000L) 
                        return new DateTime(613883484000000000L, DateTimeKind.Utc);

                    if (ticks < 614016504000000000L) 
                        return new DateTime(614016504000000000L, DateTimeKind.Utc);

                    if (ticks < 614197980000000000L) 
                        return new DateTime(614197980000000000L, DateTimeKind.Utc);

                    if (ticks < 614331000000000000L) 
                        return new DateTime(614331000000000000L, DateTimeKind.Utc);

                    if (ticks < 614512476000000000L) 
                        return new DateTime(614512476000000000L, DateTimeKind.Utc);

                    if (ticks < 614645496000000000L) 
                        return new DateTime(614645496000000000L, DateTimeKind.Utc);

                    if (ticks < 614826972000000000L) 
                        return new DateTime(614826972000000000L, DateTimeKind.Utc);

                    if (ticks < 614959992000000000L) 
                        return new DateTime(614959992000000000L, DateTimeKind.Utc);

                    // Covers ticks from 614959992000000000 up to just below the block bound
                    // 615147516000000000.
                    return new DateTime(615147516000000000L, DateTimeKind.Utc);
                }

                // Seventh block, for ticks from 615147516000000000 up to just below
                // 616719996000000000.
                if (ticks < 616719996000000000L)
                {
                    if (ticks < 615274488000000000L) 
                        return new DateTime(615274488000000000L, DateTimeKind.Utc);

                    if (ticks < 615462012000000000L) 
                        return new DateTime(615462012000000000L, DateTimeKind.Utc);

                    if (ticks < 615595032000000000L) 
                        return new DateTime(615595032000000000L, DateTimeKind.Utc);

                    if (ticks < 615776508000000000L) 
                        return new DateTime(615776508000000000L, DateTimeKind.Utc);

                    if (ticks < 615909528000000000L) 
                        return new DateTime(615909528000000000L, DateTimeKind.Utc);

                    if (ticks < 616091004000000000L) 
                        return new DateTime(616091004000000000L, DateTimeKind.Utc);

                    if (ticks < 616224024000000000L) 
                        return new DateTime(616224024000000000L, DateTimeKind.Utc);

                    if (ticks < 616405500000000000L) 
                        return new DateTime(616405500000000000L, DateTimeKind.Utc);

                    if (ticks < 616538520000000000L) 
                        return new DateTime(616538520000000000L, DateTimeKind.Utc);

                    // Covers ticks from 616538520000000000 up to just below the block bound
                    // 616719996000000000.
                    return new DateTime(616719996000000000L, DateTimeKind.Utc);
                }

                // Eighth block, for ticks from 616719996000000000 up to just below
                // 618298524000000000. Here the step between neighbouring entries alternates
                // between 157284000000000 and 157212000000000 ticks. For example,
                // 617040540000000000 minus 616883256000000000 is 157284000000000.
                if (ticks < 618298524000000000L)
                {
                    if (ticks < 616883256000000000L) 
                        return new DateTime(616883256000000000L, DateTimeKind.Utc);

                    if (ticks < 617040540000000000L) 
                        return new DateTime(617040540000000000L, DateTimeKind.Utc);

                    if (ticks < 617197752000000000L) 
                        return new DateTime(617197752000000000L, DateTimeKind.Utc);

                    if (ticks < 617355036000000000L) 
                        return new DateTime(617355036000000000L, DateTimeKind.Utc);

                    if (ticks < 617512248000000000L) 
                        return new DateTime(617512248000000000L, DateTimeKind.Utc);

                    if (ticks < 617669532000000000L) 
                        return new DateTime(617669532000000000L, DateTimeKind.Utc);

                    if (ticks < 617826744000000000L) 
                        return new DateTime(617826744000000000L, DateTimeKind.Utc);

                    if (ticks < 617984028000000000L) 
                        return new DateTime(617984028000000000L, DateTimeKind.Utc);

                    if (ticks < 618141240000000000L) 
                        return new DateTime(618141240000000000L, DateTimeKind.Utc);

                    // Covers ticks from 618141240000000000 up to just below the block bound
                    // 618298524000000000.
                    return new DateTime(618298524000000000L, DateTimeKind.Utc);
                }

                // Ninth and last block of the first span, for ticks from 618298524000000000 up to
                // just below 619877052000000000.
                if (ticks < 619877052000000000L)
                {
                    if (ticks < 618461784000000000L) 
                        return new DateTime(618461784000000000L, DateTimeKind.Utc);

                    if (ticks < 618619068000000000L) 
                        return new DateTime(618619068000000000L, DateTimeKind.Utc);

                    if (ticks < 618776280000000000L) 
                        return new DateTime(618776280000000000L, DateTimeKind.Utc);

                    if (ticks < 618933564000000000L) 
                        return new DateTime(618933564000000000L, DateTimeKind.Utc);

                    if (ticks < 619090776000000000L) 
                        return new DateTime(619090776000000000L, DateTimeKind.Utc);

                    if (ticks < 619248060000000000L) 
                        return new DateTime(619248060000000000L, DateTimeKind.Utc);

                    if (ticks < 619405272000000000L) 
                        return new DateTime(619405272000000000L, DateTimeKind.Utc);

                    if (ticks < 619562556000000000L) 
                        return new DateTime(619562556000000000L, DateTimeKind.Utc);

                    if (ticks < 619719768000000000L) 
                        return new DateTime(619719768000000000L, DateTimeKind.Utc);

                    // Covers ticks from 619719768000000000 up to just below the block bound
                    // 619877052000000000.
                    return new DateTime(619877052000000000L, DateTimeKind.Utc);
                }

                // Flat tail of the first span. With no inner block, the last ten entries are
                // tested one after another. Every ticks value reaching here is at least
                // 619877052000000000.
                if (ticks < 620040312000000000L)
                    return new DateTime(620040312000000000L, DateTimeKind.Utc);
            
                if (ticks < 620191548000000000L)
                    return new DateTime(620191548000000000L, DateTimeKind.Utc);

                if (ticks < 620354808000000000L)
                    return new DateTime(620354808000000000L, DateTimeKind.Utc);

                if (ticks < 620512092000000000L) 
                    return new DateTime(620512092000000000L, DateTimeKind.Utc);

                if (ticks < 620669304000000000L) 
                    return new DateTime(620669304000000000L, DateTimeKind.Utc);

                if (ticks < 620826588000000000L) 
                    return new DateTime(620826588000000000L, DateTimeKind.Utc);

                if (ticks < 620983800000000000L) 
                    return new DateTime(620983800000000000L, DateTimeKind.Utc);

                if (ticks < 621141084000000000L) 
                    return new DateTime(621141084000000000L, DateTimeKind.Utc);

                if (ticks < 621298296000000000L) 
                    return new DateTime(621298296000000000L, DateTimeKind.Utc);


                // Covers ticks from 621298296000000000 up to just below the span bound
                // 621455580000000000, and returns that bound. This matches the rule that a span's
                // last return equals its outer test.
                return new DateTime(621455580000000000L, DateTimeKind.Utc);
            } // end a

            // Second span, for ticks from 621455580000000000 up to just below 637192476000000000.
            // Like the first span, it has nine blocks of ten plus a flat tail of ten, so 100
            // entries in all.
            if (ticks < 637192476000000000L)
            {
                // First block of the second span, for ticks from 621455580000000000 up to just
                // below 622979676000000000.
                if (ticks < 622979676000000000L)
                {
                    // Example: ticks 621455580000000000 (the first span's bound) skips that span
                    // and this block's earlier logic, then returns 621612792000000000 here.
                    if (ticks < 621612792000000000L) 
                        return new DateTime(621612792000000000L, DateTimeKind.Utc);

                    if (ticks < 621770076000000000L) 
                        return new DateTime(621770076000000000L, DateTimeKind.Utc);

                    if (ticks < 621933336000000000L) 
                        return new DateTime(621933336000000000L, DateTimeKind.Utc);

                    if (ticks < 622090620000000000L) 
                        return new DateTime(622090620000000000L, DateTimeKind.Utc);

                    if (ticks < 622247832000000000L) 
                        return new DateTime(622247832000000000L, DateTimeKind.Utc);

                    if (ticks < 622405116000000000L) 
                        return new DateTime(622405116000000000L, DateTimeKind.Utc);

                    if (ticks < 622562328000000000L) 
                        return new DateTime(622562328000000000L, DateTimeKind.Utc);

                    if (ticks < 622622844000000000L) 
                        return new DateTime(622622844000000000L, DateTimeKind.Utc);

                    if (ticks < 622876824000000000L) 
                        return new DateTime(622876824000000000L, DateTimeKind.Utc);

                    // Covers ticks from 622876824000000000 up to just below the block bound
                    // 622979676000000000.
                    return new DateTime(622979676000000000L, DateTimeKind.Utc);
                }

                // Second block of the second span, for ticks from 622979676000000000 up to just
                // below 624612636000000000.
                if (ticks < 624612636000000000L)
                {
                    if (ticks < 623191320000000000L) 
                        return new DateTime(623191320000000000L, DateTimeKind.Utc);

                    if (ticks < 623348604000000000L) 
                        return new DateTime(623348604000000000L, DateTimeKind.Utc);

                    if (ticks < 623511864000000000L) 
                        return new DateTime(623511864000000000L, DateTimeKind.Utc);

                    if (ticks < 623663100000000000L) 
                        return new DateTime(623663100000000000L, DateTimeKind.Utc);

                    if (ticks < 623826360000000000L) 
                        return new DateTime(623826360000000000L, DateTimeKind.Utc);

                    if (ticks < 623983644000000000L) 
                        return new DateTime(623983644000000000L, DateTimeKind.Utc);

                    if (ticks < 624140856000000000L) 
                        return new DateTime(624140856000000000L, DateTimeKind.Utc);

                    if (ticks < 624298140000000000L) 
                        return new DateTime(624298140000000000L, DateTimeKind.Utc);

                    if (ticks < 624455352000000000L) 
                        return new DateTime(624455352000000000L, DateTimeKind.Utc);

                    // Covers ticks from 624455352000000000 up to just below the block bound
                    // 624612636000000000.
                    return new DateTime(624612636000000000L, DateTimeKind.Utc);
                }

                // Third block of the second span, for ticks from 624612636000000000 up to just
                // below 626191164000000000.
                if (ticks < 626191164000000000L)
                {
                    if (ticks < 624769848000000000L) 
                        return new DateTime(624769848000000000L, DateTimeKind.Utc);

                    if (ticks < 624927132000000000L) 
                        return new DateTime(624927132000000000L, DateTimeKind.Utc);

                    if (ticks < 625084344000000000L) 
                        return new DateTime(625084344000000000L, DateTimeKind.Utc);

                    if (ticks < 625241628000000000L) 
                        return new DateTime(625241628000000000L, DateTimeKind.Utc);

                    if (ticks < 625404888000000000L) 
                        return new DateTime(625404888000000000L, DateTimeKind.Utc);

                    if (ticks < 625556124000000000L) 
                        return new DateTime(625556124000000000L, DateTimeKind.Utc);

                    if (ticks < 625719384000000000L) 
                        return new DateTime(625719384000000000L, DateTimeKind.Utc);

                    if (ticks < 625876668000000000L) 
                        return new DateTime(625876668000000000L, DateTimeKind.Utc);

                    if (ticks < 626033880000000000L) 
                        return new DateTime(626033880000000000L, DateTimeKind.Utc);

                    // Covers ticks from 626033880000000000 up to just below the block bound
                    // 626191164000000000.
                    return new DateTime(626191164000000000L, DateTimeKind.Utc);
                }

                // Fourth block of the second span, for ticks from 626191164000000000 up to just
                // below 627745500000000000.
                if (ticks < 627745500000000000L)
                {
                    if (ticks < 626348376000000000L) 
                        return new DateTime(626348376000000000L, DateTimeKind.Utc);

                    if (ticks < 626505660000000000L) 
                        return new DateTime(626505660000000000L, DateTimeKind.Utc);

                    if (ticks < 626662872000000000L) 
                        return new DateTime(626662872000000000L, DateTimeKind.Utc);

                    if (ticks < 626802012000000000L) 
                        return new DateTime(626802012000000000L, DateTimeKind.Utc);

                    if (ticks < 626977368000000000L) 
                        return new DateTime(626977368000000000L, DateTimeKind.Utc);

                    if (ticks < 627116508000000000L) 
                        return new DateTime(627116508000000000L, DateTimeKind.Utc);

                    if (ticks < 627297912000000000L) 
                        return new DateTime(627297912000000000L, DateTimeKind.Utc);

                    if (ticks < 627431004000000000L) 
                        return new DateTime(627431004000000000L, DateTimeKind.Utc);

                    if (ticks < 627612408000000000L) 
                        return new DateTime(627612408000000000L, DateTimeKind.Utc);

                    // Covers ticks from 627612408000000000 up to just below the block bound
                    // 627745500000000000.
                    return new DateTime(627745500000000000L, DateTimeKind.Utc);
                }

                // Fifth block of the second span, for ticks from 627745500000000000 up to just
                // below 629324028000000000.
                if (ticks < 629324028000000000L)
                {
                    if (ticks < 627926904000000000L) 
                        return new DateTime(627926904000000000L, DateTimeKind.Utc);

                    if (ticks < 628066044000000000L) 
                        return new DateTime(628066044000000000L, DateTimeKind.Utc);

                    if (ticks < 628241400000000000L) 
                        return new DateTime(628241400000000000L, DateTimeKind.Utc);

                    if (ticks < 628380540000000000L) 
                        return new DateTime(628380540000000000L, DateTimeKind.Utc);

                    if (ticks < 628555896000000000L) 
                        return new DateTime(628555896000000000L, DateTimeKind.Utc);

                    if (ticks < 628695036000000000L) 
                        return new DateTime(628695036000000000L, DateTimeKind.Utc);

                    if (ticks < 628876440000000000L) 
                        return new DateTime(628876440000000000L, DateTimeKind.Utc);

                    if (ticks < 629009532000000000L) 
                        return new DateTime(629009532000000000L, DateTimeKind.Utc);

                    if (ticks < 629190936000000000L) 
                        return new DateTime(629190936000000000L, DateTimeKind.Utc);

                    // Covers ticks from 629190936000000000 up to just below the block bound
                    // 629324028000000000.
                    return new DateTime(629324028000000000L, DateTimeKind.Utc);
                }
                
                // Sixth block of the second span, for ticks from 629324028000000000 up to just
                // below 630902556000000000.
                if (ticks < 630902556000000000L)
                {
                    if (ticks < 629505432000000000L) 
                        return new DateTime(629505432000000000L, DateTimeKind.Utc);

                    if (ticks < 629644572000000000L) 
                        return new DateTime(629644572000000000L, DateTimeKind.Utc);

                    if (ticks < 629819928000000000L) 
                        return new DateTime(629819928000000000L, DateTimeKind.Utc);

                    if (ticks < 629959068000000000L) 
                        return new DateTime(629959068000000000L, DateTimeKind.Utc);

                    if (ticks < 630134424000000000L) 
                        return new DateTime(630134424000000000L, DateTimeKind.Utc);

                    if (ticks < 630273564000000000L) 
                        return new DateTime(630273564000000000L, DateTimeKind.Utc);

                    if (ticks < 630448920000000000L) 
                        return new DateTime(630448920000000000L, DateTimeKind.Utc);

                    if (ticks < 630588060000000000L) 
                        return new DateTime(630588060000000000L, DateTimeKind.Utc);

                    if (ticks < 630769464000000000L) 
                        return new DateTime(630769464000000000L, DateTimeKind.Utc);

                    // Covers ticks from 630769464000000000 up to just below the block bound
                    // 630902556000000000.
                    return new DateTime(630902556000000000L, DateTimeKind.Utc);
                }

                // Seventh block of the second span, for ticks from 630902556000000000 up to just
                // below 632481084000000000.
                if (ticks < 632481084000000000L)
                {
                    if (ticks < 631083960000000000L) 
                        return new DateTime(631083960000000000L, DateTimeKind.Utc);

                    if (ticks < 631217052000000000L) 
                        return new DateTime(631217052000000000L, DateTimeKind.Utc);

                    if (ticks < 631398456000000000L) 
                        return new DateTime(631398456000000000L, DateTimeKind.Utc);

                    if (ticks < 631537596000000000L) 
                        return new DateTime(631537596000000000L, DateTimeKind.Utc);

                    if (ticks < 631712952000000000L) 
                        return new DateTime(631712952000000000L, DateTimeKind.Utc);

                    if (ticks < 631852092000000000L) 
                        return new DateTime(631852092000000000L, DateTimeKind.Utc);

                    if (ticks < 632027448000000000L) 
                        return new DateTime(632027448000000000L, DateTimeKind.Utc);

                    if (ticks < 632166588000000000L) 
                        return new DateTime(632166588000000000L, DateTimeKind.Utc);

                    if (ticks < 632347992000000000L) 
                        return new DateTime(632347992000000000L, DateTimeKind.Utc);

                    // Covers ticks from 632347992000000000 up to just below the block bound
                    // 632481084000000000.
                    return new DateTime(632481084000000000L, DateTimeKind.Utc);
                }

                // Eighth block of the second span, for ticks from 632481084000000000 up to just
                // below 634041468000000000.
                if (ticks < 634041468000000000L)
                {
                    if (ticks < 632662488000000000L) 
                        return new DateTime(632662488000000000L, DateTimeKind.Utc);

                    if (ticks < 632795580000000000L) 
                        return new DateTime(632795580000000000L, DateTimeKind.Utc);

                    if (ticks < 632976984000000000L) 
                        return new DateTime(632976984000000000L, DateTimeKind.Utc);

                    if (ticks < 633091932000000000L) 
                        return new DateTime(633091932000000000L, DateTimeKind.Utc);

                    if (ticks < 633297528000000000L) 
                        return new DateTime(633297528000000000L, DateTimeKind.Utc);

                    if (ticks < 633406428000000000L) 
                        return new DateTime(633406428000000000L, DateTimeKind.Utc);

                    if (ticks < 633612024000000000L) 
                        return new DateTime(633612024000000000L, DateTimeKind.Utc);

                    if (ticks < 633720924000000000L) 
                        return new DateTime(633720924000000000L, DateTimeKind.Utc);

                    if (ticks < 633926520000000000L) 
                        return new DateTime(633926520000000000L, DateTimeKind.Utc);

                    // Covers ticks from 633926520000000000 up to just below the block bound
                    // 634041468000000000.
                    return new DateTime(634041468000000000L, DateTimeKind.Utc);
                }

                // Ninth block of the second span, for ticks from 634041468000000000 up to just
                // below 635613948000000000.
                if (ticks < 635613948000000000L)
                {
                    if (ticks < 634247064000000000L) 
                        return new DateTime(634247064000000000L, DateTimeKind.Utc);

                    if (ticks < 634355964000000000L) 
                        return new DateTime(634355964000000000L, DateTimeKind.Utc);

                    if (ticks < 634561560000000000L) 
                        return new DateTime(634561560000000000L, DateTimeKind.Utc);

                    if (ticks < 634670460000000000L) 
                        return new DateTime(634670460000000000L, DateTimeKind.Utc);

                    if (ticks < 634876056000000000L) 
                        return new DateTime(634876056000000000L, DateTimeKind.Utc);

                    if (ticks < 634984956000000000L) 
                        return new DateTime(634984956000000000L, DateTimeKind.Utc);

                    if (ticks < 635190552000000000L) 
                        return new DateTime(635190552000000000L, DateTimeKind.Utc);

                    if (ticks < 635299452000000000L) 
                        return new DateTime(635299452000000000L, DateTimeKind.Utc);

                    if (ticks < 635505048000000000L) 
                        return new DateTime(635505048000000000L, DateTimeKind.Utc);

                    // Covers ticks from 635505048000000000 up to just below the block bound
                    // 635613948000000000.
                    return new DateTime(635613948000000000L, DateTimeKind.Utc);
                }

                // Flat tail of the second span, holding ten entries tested in order. Every ticks
                // value reaching here is at least 635613948000000000.
                if (ticks < 635819544000000000L)
                    return new DateTime(635819544000000000L, DateTimeKind.Utc);
            
                if (ticks < 635934492000000000L)
                    return new DateTime(635934492000000000L, DateTimeKind.Utc);

                if (ticks < 636140088000000000L)
                    return new DateTime(636140088000000000L, DateTimeKind.Utc);

                if (ticks < 636248988000000000L) 
                    return new DateTime(636248988000000000L, DateTimeKind.Utc);

                if (ticks < 636454584000000000L) 
                    return new DateTime(636454584000000000L, DateTimeKind.Utc);

                if (ticks < 636563484000000000L) 
                    return new DateTime(636563484000000000L, DateTimeKind.Utc);

                if (ticks < 636769080000000000L) 
                    return new DateTime(636769080000000000L, DateTimeKind.Utc);

                if (ticks < 636877980000000000L) 
                    return new DateTime(636877980000000000L, DateTimeKind.Utc);

                if (ticks < 637083576000000000L) 
                    return new DateTime(637083576000000000L, DateTimeKind.Utc);


                // Covers ticks from 637083576000000000 up to just below the span bound
                // 637192476000000000, and returns that bound.
                return new DateTime(637192476000000000L, DateTimeKind.Utc);
            } // end b

            // Third span, for ticks from 637192476000000000 up to just below 638771004000000000.
            // It has no inner blocks, only ten entries tested one after another.
            if (ticks < 638771004000000000L)
            {
                // Example: ticks 637192476000000000 (the previous span's bound) lands here and
                // returns 637398072000000000.
                if (ticks < 637398072000000000L)
                    return new DateTime(637398072000000000L, DateTimeKind.Utc);
            
                if (ticks < 637513020000000000L)
                    return new DateTime(637513020000000000L, DateTimeKind.Utc);

                if (ticks < 637718616000000000L)
                    return new DateTime(637718616000000000L, DateTimeKind.Utc);

                if (ticks < 637827516000000000L) 
                    return new DateTime(637827516000000000L, DateTimeKind.Utc);

                if (ticks < 638033112000000000L) 
                    return new DateTime(638033112000000000L, DateTimeKind.Utc);

                if (ticks < 638142012000000000L) 
                    return new DateTime(638142012000000000L, DateTimeKind.Utc);

                if (ticks < 638347608000000000L) 
                    return new DateTime(638347608000000000L, DateTimeKind.Utc);

                if (ticks < 638456508000000000L) 
                    return new DateTime(638456508000000000L, DateTimeKind.Utc);

                if (ticks < 638662104000000000L) 
                    return new DateTime(638662104000000000L, DateTimeKind.Utc);


                // Covers ticks from 638662104000000000 up to just below the span bound
                // 638771004000000000.
                return new DateTime(638771004000000000L, DateTimeKind.Utc);
            } // end c

            // Fourth span, for ticks from 638771004000000000 up to just below 640349532000000000.
            // It holds ten entries tested in order.
            if (ticks < 640349532000000000L)
            {
                if (ticks < 638976600000000000L)
                    return new DateTime(638976600000000000L, DateTimeKind.Utc);
            
                if (ticks < 639085500000000000L)
                    return new DateTime(639085500000000000L, DateTimeKind.Utc);

                if (ticks < 639291096000000000L)
                    return new DateTime(639291096000000000L, DateTimeKind.Utc);

                if (ticks < 639406044000000000L) 
                    return new DateTime(639406044000000000L, DateTimeKind.Utc);

                if (ticks < 639611640000000000L) 
                    return new DateTime(639611640000000000L, DateTimeKind.Utc);

                if (ticks < 639720540000000000L) 
                    return new DateTime(639720540000000000L, DateTimeKind.Utc);

                if (ticks < 639926136000000000L) 
                    return new DateTime(639926136000000000L, DateTimeKind.Utc);

                if (ticks < 640035036000000000L) 
                    return new DateTime(640035036000000000L, DateTimeKind.Utc);

                if (ticks < 640240632000000000L) 
                    return new DateTime(640240632000000000L, DateTimeKind.Utc);


                // Covers ticks from 640240632000000000 up to just below the span bound
                // 640349532000000000.
                return new DateTime(640349532000000000L, DateTimeKind.Utc);
            } // end d

            // Fifth span, for ticks from 640349532000000000 up to just below 641928060000000000.
            // It holds ten entries tested in order.
            if (ticks < 641928060000000000L)
            {
                if (ticks < 640555128000000000L)
                    return new DateTime(640555128000000000L, DateTimeKind.Utc);
            
                if (ticks < 640664028000000000L)
                    return new DateTime(640664028000000000L, DateTimeKind.Utc);

                if (ticks < 640869624000000000L)
                    return new DateTime(640869624000000000L, DateTimeKind.Utc);

                if (ticks < 640984572000000000L) 
                    return new DateTime(640984572000000000L, DateTimeKind.Utc);

                if (ticks < 641190168000000000L) 
                    return new DateTime(641190168000000000L, DateTimeKind.Utc);

                if (ticks < 641299068000000000L) 
                    return new DateTime(641299068000000000L, DateTimeKind.Utc);

                if (ticks < 641504664000000000L) 
                    return new DateTime(641504664000000000L, DateTimeKind.Utc);

                if (ticks < 641613564000000000L) 
                    return new DateTime(641613564000000000L, DateTimeKind.Utc);

                if (ticks < 641819160000000000L) 
                    return new DateTime(641819160000000000L, DateTimeKind.Utc);


                // Covers ticks from 641819160000000000 up to just below the span bound
                // 641928060000000000.
                return new DateTime(641928060000000000L, DateTimeKind.Utc);
            } // end e

            // After the last span, the final six entries are tested directly. Every ticks value
            // reaching here is at least 641928060000000000.
            if (ticks < 642133656000000000L)
                return new DateTime(642133656000000000L, DateTimeKind.Utc);
            
            if (ticks < 642242556000000000L)
                return new DateTime(642242556000000000L, DateTimeKind.Utc);

            if (ticks < 642448152000000000L)
                return new DateTime(642448152000000000L, DateTimeKind.Utc);

            if (ticks < 642557052000000000L) 
                return new DateTime(642557052000000000L, DateTimeKind.Utc);

            if (ticks < 642762648000000000L) 
                return new DateTime(642762648000000000L, DateTimeKind.Utc);

            // This is the table's last entry. Every ticks value at or above 642762648000000000
            // gets this value, since no later test exists.
            return new DateTime(642815316000000000L, DateTimeKind.Utc);
        } // end GetNextDSTChange


        // ----------------------------------------------------------------------------
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Unlocked first check, so calls after initialization return the cached list without
            // taking the lock.
            if (_utcThresholds == null)
            {
                // The lock serializes the first build, so threads that arrive together do not each
                // run InitializeUtcThresholds.
                lock (_lockUtcObj)
                {
                    // Second check under the lock. A thread that waited while another thread
                    // stored the list sees it here and does not build a second copy. If
                    // InitializeUtcThresholds throws, the lock statement releases the lock and the
                    // field stays null, so a later call tries again. A null result also leaves the
                    // field null.
                    if (_utcThresholds == null) 
                        _utcThresholds = InitializeUtcThresholds();
                }
            }

            // Every call after the first successful build returns the same list instance.
            return _utcThresholds;
        } // end GetUtcThresholds
    } // end Converter7
}
