/*
 * Maps a moment to the first later change instant, as a UTC DateTime, by comparing its UTC tick
 * count against a fixed ascending table of tick values written as nested if-blocks. It also lazily
 * builds and caches the converter's list of UTC thresholds. GetNextDSTChange first turns non-UTC
 * input into UTC through the converter's own LocalToUtc. It then goes from a coarse group bound
 * down to the single values inside that group. GetUtcThresholds shares the cached list field and
 * its lock object with the rest of the partial class, and fills the field with a check, lock,
 * recheck sequence.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter158 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        /// <summary>
        /// Returns the smallest table value strictly greater than the input's UTC ticks, always
        /// with Kind set to Utc, whatever Kind the input had. For example, a UTC input of
        /// 600000000000000000 ticks is not below 599581448840000000 but is below
        /// 604738620000000000, so the result is 604738620000000000. Every test uses a strict
        /// less-than, so an input sitting exactly on a table value moves past it to the next one.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified kinds take this branch; only a value already marked Utc
            // is used as is. An Unspecified value is therefore read as local wall-clock time, not
            // as UTC.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface member and cannot
                // be called on this directly. The table below holds UTC ticks, so comparing
                // unconverted local ticks would shift every lookup by the local offset and pick
                // the wrong neighbouring entry near a change.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // DateTime ticks are 100-nanosecond units, the same unit as every literal in the
            // table, so plain long comparisons are enough and no calendar arithmetic takes place.
            var ticks = current.Ticks;

            // First level of the lookup: this bound splits the table into an earlier half and a
            // later half. The earlier half is cut into groups of ten with a few single entries at
            // its end. Each group's bound is also the last value that group returns, so the bound
            // is itself a table entry.
            if (ticks < 632662308000000000) 
            {
                // A group is reached only when the input lies below its bound and at or above the
                // previous group's bound. The tests inside it therefore only need to rule out
                // smaller values one by one, in ascending order.
                if (ticks < 607563036000000000) 
                {
                    // Inputs earlier than the whole table, down to DateTime.MinValue with its tick
                    // count of zero, pass this first test and receive this first value, so no
                    // separate case exists for times before the table starts.
                    if (ticks < 599581448840000000)
                    {
                        return new DateTime(599581448840000000, DateTimeKind.Utc);
                    }
                    // For an input exactly equal to 599581448840000000, the strict test above
                    // fails and this one succeeds. The result is 604738620000000000, the entry
                    // after the one the input matched.
                    if (ticks < 604738620000000000)
                    {
                        return new DateTime(604738620000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 604871676000000000)
                    {
                        return new DateTime(604871676000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 605036700000000000)
                    {
                        return new DateTime(605036700000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 605187036000000000)
                    {
                        return new DateTime(605187036000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 605343420000000000)
                    {
                        return new DateTime(605343420000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 605502396000000000)
                    {
                        return new DateTime(605502396000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 606931452000000000)
                    {
                        return new DateTime(606931452000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 607079196000000000)
                    {
                        return new DateTime(607079196000000000, DateTimeKind.Utc);
                    }
                    
                    // Reached only when the input is at or above 607079196000000000 and still
                    // below the group bound, so returning the bound itself completes the group
                    // without another comparison.
                    return new DateTime(607563036000000000, DateTimeKind.Utc);
                } 

                // The second group's ten entries, bound included, continue straight on from the
                // first group's bound, so the returned values keep rising across the group
                // boundary with no gap or repeat.
                if (ticks < 611327484000000000) 
                {
                    if (ticks < 607708188000000000)
                    {
                        return new DateTime(607708188000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 607871484000000000)
                    {
                        return new DateTime(607871484000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 608022684000000000)
                    {
                        return new DateTime(608022684000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 608192028000000000)
                    {
                        return new DateTime(608192028000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 608343228000000000)
                    {
                        return new DateTime(608343228000000000, DateTimeKind.Utc);
                    }

                    if (ticks < 608512572000000000)
                    {
                        return new DateTime(608512572000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 608657724000000000)
                    {
                        return new DateTime(608657724000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 611064828000000000)
                    {
                        return new DateTime(611064828000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 611179740000000000)
                    {
                        return new DateTime(611179740000000000, DateTimeKind.Utc);
                    }
                    
                    // Inputs from 611179740000000000 up to just below 611327484000000000 end here
                    // and receive that bound.
                    return new DateTime(611327484000000000, DateTimeKind.Utc);
                } 
                
                // The same layout again: nine explicit tests, then the bound as the fallthrough
                // result. Any entry added to this group must fall between 611327484000000000 and
                // 613395864000000000, or inputs near it are sent to the wrong group.
                if (ticks < 613395864000000000) 
                {
                    if (ticks < 611494236000000000)
                    {
                        return new DateTime(611494236000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 611663580000000000)
                    {
                        return new DateTime(611663580000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 611814780000000000)
                    {
                        return new DateTime(611814780000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 611953884000000000)
                    {
                        return new DateTime(611953884000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 612625176000000000)
                    {
                        return new DateTime(612625176000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 612730584000000000)
                    {
                        return new DateTime(612730584000000000, DateTimeKind.Utc);
                    }

                    if (ticks < 612927576000000000)
                    {
                        return new DateTime(612927576000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 613073592000000000) 
                    {
                        return new DateTime(613073592000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 613242072000000000)
                    {
                        return new DateTime(613242072000000000, DateTimeKind.Utc);
                    }
                    
                    return new DateTime(613395864000000000, DateTimeKind.Utc);
                } 
                
                // The step from 614964060000000000 to 622707192000000000 is far wider than between
                // the neighbouring entries. The lookup never depends on spacing, only on ascending
                // order, so uneven gaps need no special handling.
                if (ticks < 623172924000000000) 
                {
                    if (ticks < 613556568000000000)
                    {
                        return new DateTime(613556568000000000, DateTimeKind.Utc);
                    }

                    if (ticks < 613701756000000000)
                    {
                        return new DateTime(613701756000000000, DateTimeKind.Utc);
                    }

                    if (ticks < 613871064000000000)
                    {
                        return new DateTime(613871064000000000, DateTimeKind.Utc);
                    }

                    if (ticks < 614017080000000000)
                    {
                        return new DateTime(614017080000000000, DateTimeKind.Utc);
                    }

                    if (ticks < 614832696000000000)
                    {
                        return new DateTime(614832696000000000, DateTimeKind.Utc);
                    }

                    if (ticks < 614964060000000000)
                    {
                        return new DateTime(614964060000000000, DateTimeKind.Utc);
                    }

                    if (ticks < 622707192000000000)
                    {
                        return new DateTime(622707192000000000, DateTimeKind.Utc);
                    }

                    if (ticks < 622858428000000000)
                    {
                        return new DateTime(622858428000000000, DateTimeKind.Utc);
                    }

                    if (ticks < 623027736000000000)
                    {
                        return new DateTime(623027736000000000, DateTimeKind.Utc);
                    }
                    
                    return new DateTime(623172924000000000, DateTimeKind.Utc);
                } 
                
                // Entries must stay in strict ascending order. An out-of-order value would either
                // never be returned or make a later, larger entry be skipped for some inputs.
                if (ticks < 624745476000000000) 
                {
                    if (ticks < 623324088000000000)
                    {
                        return new DateTime(623324088000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 623481372000000000)
                    {
                        return new DateTime(623481372000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 623644632000000000)
                    {
                        return new DateTime(623644632000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 623795868000000000)
                    {
                        return new DateTime(623795868000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 623959992000000000)
                    {
                        return new DateTime(623959992000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 624116412000000000)
                    {
                        return new DateTime(624116412000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 624273732000000000)
                    {
                        return new DateTime(624273732000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 624430980000000000)
                    {
                        return new DateTime(624430980000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 624594276000000000)
                    {
                        return new DateTime(624594276000000000, DateTimeKind.Utc);
                    }
                    
                    return new DateTime(624745476000000000, DateTimeKind.Utc);
                }
                
                // Most consecutive entries in this group differ by exactly 157248000000000 ticks,
                // but the step from 625846212000000000 to 626009508000000000 is 163296000000000.
                // The values cannot be regenerated from one fixed stride.
                if (ticks < 626324004000000000) 
                {
                    if (ticks < 624902724000000000)
                    {
                        return new DateTime(624902724000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 625059972000000000)
                    {
                        return new DateTime(625059972000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 625217220000000000)
                    {
                        return new DateTime(625217220000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 625374468000000000)
                    {
                        return new DateTime(625374468000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 625531716000000000)
                    {
                        return new DateTime(625531716000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 625688964000000000)
                    {
                        return new DateTime(625688964000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 625846212000000000)
                    {
                        return new DateTime(625846212000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 626009508000000000)
                    {
                        return new DateTime(626009508000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 626166756000000000)
                    {
                        return new DateTime(626166756000000000, DateTimeKind.Utc);
                    }
                    
                    return new DateTime(626324004000000000, DateTimeKind.Utc);
                }
                
                // The same mix as the previous group: nine steps of 157248000000000 ticks, then
                // one of 163296000000000 ending at the bound 627902532000000000.
                if (ticks < 627902532000000000) 
                {
                    if (ticks < 626481252000000000)
                    {
                        return new DateTime(626481252000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 626638500000000000)
                    {
                        return new DateTime(626638500000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 626795748000000000)
                    {
                        return new DateTime(626795748000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 626952996000000000)
                    {
                        return new DateTime(626952996000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 627110244000000000)
                    {
                        return new DateTime(627110244000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 627267492000000000)
                    {
                        return new DateTime(627267492000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 627424740000000000)
                    {
                        return new DateTime(627424740000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 627581988000000000)
                    {
                        return new DateTime(627581988000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 627739236000000000)
                    {
                        return new DateTime(627739236000000000, DateTimeKind.Utc);
                    }
                    
                    return new DateTime(627902532000000000, DateTimeKind.Utc);
                } 
                
                // Every step in this group, including the one into it from 627902532000000000, is
                // 157248000000000 ticks. The code still lists each value rather than computing it,
                // so each literal must be edited by hand.
                if (ticks < 629475012000000000) 
                {
                    if (ticks < 628059780000000000)
                    {
                        return new DateTime(628059780000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 628217028000000000)
                    {
                        return new DateTime(628217028000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 628374276000000000)
                    {
                        return new DateTime(628374276000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 628531524000000000)
                    {
                        return new DateTime(628531524000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 628688772000000000)
                    {
                        return new DateTime(628688772000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 628846020000000000)
                    {
                        return new DateTime(628846020000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 629003268000000000)
                    {
                        return new DateTime(629003268000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 629160516000000000)
                    {
                        return new DateTime(629160516000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 629317764000000000)
                    {
                        return new DateTime(629317764000000000, DateTimeKind.Utc);
                    }
                    
                    return new DateTime(629475012000000000, DateTimeKind.Utc);
                } 
                
                // Here consecutive differences start to alternate between a longer and a shorter
                // step: 181440000000000 then 133056000000000, and later 187488000000000 then
                // 127008000000000. Each pair adds up to 314496000000000 ticks in this group.
                if (ticks < 631083780000000000) 
                {
                    if (ticks < 629638308000000000)
                    {
                        return new DateTime(629638308000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 629819748000000000)
                    {
                        return new DateTime(629819748000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 629952804000000000)
                    {
                        return new DateTime(629952804000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 630134244000000000)
                    {
                        return new DateTime(630134244000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 630267300000000000)
                    {
                        return new DateTime(630267300000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 630448740000000000)
                    {
                        return new DateTime(630448740000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 630581796000000000)
                    {
                        return new DateTime(630581796000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 630769284000000000)
                    {
                        return new DateTime(630769284000000000, DateTimeKind.Utc);
                    }
                    
                    if (ticks < 630896292000000000)
                    {
                        return new DateTime(630896292000000000, DateTimeKind.Utc);
                    }
                    
                    return new DateTime(631083780000000000, DateTimeKind.Utc);
                } 
                
                // After the last ten-entry group, the remaining values of the earlier half are
                // tested one at a time with no group bound around them.
                if (ticks < 631210788000000000)
                {
                    return new DateTime(631210788000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 631398276000000000)
                {
                    return new DateTime(631398276000000000, DateTimeKind.Utc);
                }

                if (ticks < 631531332000000000)
                {
                    return new DateTime(631531332000000000, DateTimeKind.Utc);
                }
                

                if (ticks < 631712772000000000)
                {
                    return new DateTime(631712772000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 631845828000000000)
                {
                    return new DateTime(631845828000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 632027268000000000)
                {
                    return new DateTime(632027268000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 632160324000000000)
                {
                    return new DateTime(632160324000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 632347812000000000)
                {
                    return new DateTime(632347812000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 632474820000000000)
                {
                    return new DateTime(632474820000000000, DateTimeKind.Utc);
                }
                
                // Inputs from 632474820000000000 up to just below 632662308000000000 get the
                // first-level bound. The later half starts testing from this value, so the two
                // halves meet with no gap.
                return new DateTime(632662308000000000, DateTimeKind.Utc);
            }

            // Later half: each group is entered only when the input is at or above
            // 632662308000000000 and the previous group's bound, and it ends by returning its own
            // bound, as in the earlier half.
            if (ticks < 634240836000000000) 
            {
                if (ticks < 632789316000000000)
                {
                    return new DateTime(632789316000000000, DateTimeKind.Utc);
                }
                if (ticks < 632976804000000000)
                {
                    return new DateTime(632976804000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 633103812000000000)
                {
                    return new DateTime(633103812000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 633291300000000000)
                {
                    return new DateTime(633291300000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 633424356000000000)
                {
                    return new DateTime(633424356000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 633605796000000000)
                {
                    return new DateTime(633605796000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 633738852000000000)
                {
                    return new DateTime(633738852000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 633920292000000000)
                {
                    return new DateTime(633920292000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 634053348000000000)
                {
                    return new DateTime(634053348000000000, DateTimeKind.Utc);
                }
                
                // Inputs from 634053348000000000 up to just below 634240836000000000 fall through
                // to the group bound.
                return new DateTime(634240836000000000, DateTimeKind.Utc);
            } 
            
            // Changing the first or last entry of any group has to be matched in the adjacent
            // bound test. Otherwise inputs between the old and new values are routed to the wrong
            // group and get an unexpected result.
            if (ticks < 635813316000000000) 
            {
                if (ticks < 634367844000000000)
                {
                    return new DateTime(634367844000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 634555332000000000)
                {
                    return new DateTime(634555332000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 634682340000000000)
                {
                    return new DateTime(634682340000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 634869828000000000)
                {
                    return new DateTime(634869828000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 635002884000000000)
                {
                    return new DateTime(635002884000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 635184324000000000)
                {
                    return new DateTime(635184324000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 635317380000000000)
                {
                    return new DateTime(635317380000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 635498820000000000)
                {
                    return new DateTime(635498820000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 635631876000000000)
                {
                    return new DateTime(635631876000000000, DateTimeKind.Utc);
                }
                
                return new DateTime(635813316000000000, DateTimeKind.Utc);
            } 
            
            // The same ten-entry pattern between 635813316000000000 and 637391844000000000. Inputs
            // exactly on 635813316000000000 skip the previous group and start here, because that
            // group's test is strict.
            if (ticks < 637391844000000000) 
            {
                if (ticks < 635946372000000000)
                {
                    return new DateTime(635946372000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 636133860000000000)
                {
                    return new DateTime(636133860000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 636260868000000000)
                {
                    return new DateTime(636260868000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 636448356000000000)
                {
                    return new DateTime(636448356000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 636575364000000000)
                {
                    return new DateTime(636575364000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 636762852000000000)
                {
                    return new DateTime(636762852000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 636895908000000000)
                {
                    return new DateTime(636895908000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 637077348000000000)
                {
                    return new DateTime(637077348000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 637210404000000000)
                {
                    return new DateTime(637210404000000000, DateTimeKind.Utc);
                }
                
                return new DateTime(637391844000000000, DateTimeKind.Utc);
            }

            // Another ten-entry group; its fallthrough returns 638970372000000000 for inputs from
            // 638788932000000000 up to just below it.
            if (ticks < 638970372000000000) 
            {
                if (ticks < 637524900000000000)
                {
                    return new DateTime(637524900000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 637712388000000000)
                {
                    return new DateTime(637712388000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 637839396000000000)
                {
                    return new DateTime(637839396000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 638026884000000000)
                {
                    return new DateTime(638026884000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 638153892000000000)
                {
                    return new DateTime(638153892000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 638341380000000000)
                {
                    return new DateTime(638341380000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 638474436000000000)
                {
                    return new DateTime(638474436000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 638655876000000000)
                {
                    return new DateTime(638655876000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 638788932000000000)
                {
                    return new DateTime(638788932000000000, DateTimeKind.Utc);
                }
                
                return new DateTime(638970372000000000, DateTimeKind.Utc);
            } 
            
            // Ten entries between 638970372000000000 and 640548900000000000, tested in ascending
            // order like every other group.
            if (ticks < 640548900000000000) 
            {
                if (ticks < 639103428000000000)
                {
                    return new DateTime(639103428000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 639284868000000000)
                {
                    return new DateTime(639284868000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 639417924000000000)
                {
                    return new DateTime(639417924000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 639605412000000000)
                {
                    return new DateTime(639605412000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 639732420000000000)
                {
                    return new DateTime(639732420000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 639919908000000000)
                {
                    return new DateTime(639919908000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 640046916000000000)
                {
                    return new DateTime(640046916000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 640234404000000000)
                {
                    return new DateTime(640234404000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 640367460000000000)
                {
                    return new DateTime(640367460000000000, DateTimeKind.Utc);
                }
                
                return new DateTime(640548900000000000, DateTimeKind.Utc);
            } 
            
            // The last ten-entry group. Inputs at or above its bound 642127428000000000 continue
            // to the single tests that follow.
            if (ticks < 642127428000000000) 
            {
                if (ticks < 640681956000000000)
                {
                    return new DateTime(640681956000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 640863396000000000)
                {
                    return new DateTime(640863396000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 640996452000000000)
                {
                    return new DateTime(640996452000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 641183940000000000)
                {
                    return new DateTime(641183940000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 641310948000000000)
                {
                    return new DateTime(641310948000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 641498436000000000)
                {
                    return new DateTime(641498436000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 641625444000000000)
                {
                    return new DateTime(641625444000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 641812932000000000)
                {
                    return new DateTime(641812932000000000, DateTimeKind.Utc);
                }
                
                if (ticks < 641939940000000000)
                {
                    return new DateTime(641939940000000000, DateTimeKind.Utc);
                }
                
                return new DateTime(642127428000000000, DateTimeKind.Utc);
            }
            
            // Past the last group, the remaining entries are again tested one at a time.
            if (ticks < 642260484000000000)
            {
                return new DateTime(642260484000000000, DateTimeKind.Utc);
            }
            
            if (ticks < 642441924000000000)
            {
                return new DateTime(642441924000000000, DateTimeKind.Utc);
            }
            
            if (ticks < 642574980000000000)
            {
                return new DateTime(642574980000000000, DateTimeKind.Utc);
            }

            if (ticks < 642756420000000000)
            {
                return new DateTime(642756420000000000, DateTimeKind.Utc);
            }

            // Every input at or above 642756420000000000 reaches this return. No further test
            // follows, so this one value is the result for all of them.
            return new DateTime(642815100000000000, DateTimeKind.Utc);
        }

        /// <summary>
        /// Hands out the converter's UTC threshold list. The list is built through
        /// InitializeUtcThresholds on first demand, so only callers that need it pay the cost, and
        /// later callers get the same cached list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // This unlocked check lets every call after a successful build read the field without
            // taking the lock.
            if (_utcThresholds == null) 
            {
                // The lock object serializes builders, so two threads making the first call at
                // once cannot both run InitializeUtcThresholds at the same time.
                lock (_lockUtcObj)
                {
                    // Rechecked inside the lock because another thread may have filled the field
                    // while this one waited. Without the recheck the list would be built again and
                    // the earlier instance replaced.
                    if (_utcThresholds == null)
                    {
                        // Stored in the shared field that the unlocked check reads. If
                        // InitializeUtcThresholds throws, the lock is still released and the field
                        // stays null, so a later call tries the build again. The same retry
                        // happens if it returns null.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Returns the field itself rather than a copy, so every caller shares one list. The
            // IReadOnlyList return type offers no mutating members to them.
            return _utcThresholds;
        }
    }
}
