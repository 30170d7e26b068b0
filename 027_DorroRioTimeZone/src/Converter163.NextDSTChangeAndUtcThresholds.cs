/*
 * Finds the next transition instant after a given time by comparing its UTC ticks against a fixed,
 * ascending table of tick constants, and lazily builds a list of UTC thresholds that all callers
 * share. GetNextDSTChange first sends any non-UTC input through this converter's own LocalToUtc.
 * It then walks a two-level if/else ladder: outer tests pick a block of constants, and inner tests
 * scan that block in order, returning the first constant strictly greater than the input.
 * GetUtcThresholds fills the _utcThresholds field once under _lockUtcObj by calling
 * InitializeUtcThresholds. The two members never call each other.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter163 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        /// <summary>
        /// Returns a UTC DateTime whose Ticks is the smallest table constant strictly greater than
        /// the UTC ticks of current. An input exactly on a constant yields the next one, so feeding
        /// each result back in steps through the table one entry at a time until the last entry.
        /// Example: ticks 604500000000000000 is not below 602796378990000000 or 604457820000000000
        /// but is below 604551996000000000, so that value is returned.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified kinds take this path, so an Unspecified value goes
            // through LocalToUtc just like a Local one and is never treated as already UTC.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The table holds UTC ticks, so the lookup only makes sense after this step.
                // Comparing unconverted ticks would pick an entry shifted by whatever LocalToUtc
                // adds or removes.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // From here on only raw ticks are compared and the input's Kind plays no part. Every
            // return builds a new DateTime with DateTimeKind.Utc, whatever Kind the caller passed.
            long ticks = current.Ticks;
            // This is the top split of the search: inputs below 629819748000000000 enter this
            // branch, which has its own nested blocks, and larger inputs fall to the outer else-if
            // chain further down. Every test is a strict less-than, so a value equal to a bound
            // moves on to the next comparison.
            if (ticks < 629819748000000000)
            {
                // Each nested block is bounded by its own last constant. Reaching an inner ladder
                // therefore means ticks is at or above the previous block's last constant and
                // below this block's last constant, and only that block's entries need scanning.
                if (ticks < 605615580000000000)
                {
                    // This is the lowest constant in the table. Any earlier instant, including
                    // ticks of 0, returns it.
                    if (ticks < 602796378990000000)
                    {
                        return new DateTime(602796378990000000, DateTimeKind.Utc);
                    }
                    // Inside a block the checks must stay in ascending order so that the first one
                    // that passes is the nearest later constant. Putting a larger constant first
                    // would skip the transitions below it.
                    if (ticks < 604457820000000000)
                    {
                        return new DateTime(604457820000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 604551996000000000)
                    {
                        return new DateTime(604551996000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 604702332000000000)
                    {
                        return new DateTime(604702332000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 604872540000000000)
                    {
                        return new DateTime(604872540000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 605004732000000000)
                    {
                        return new DateTime(605004732000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 605187036000000000)
                    {
                        return new DateTime(605187036000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 605313180000000000)
                    {
                        return new DateTime(605313180000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 605501532000000000)
                    {
                        return new DateTime(605501532000000000, DateTimeKind.Utc);
                    }
                    // This return needs no test because the enclosing condition already guarantees
                    // ticks < 605615580000000000, so reaching it means ticks is at or above
                    // 605501532000000000. Example: 605600000000000000 returns 605615580000000000.
                    return new DateTime(605615580000000000, DateTimeKind.Utc);
                }
                else if (ticks < 607236444000000000)
                {
                    // Boundary example: ticks exactly 605615580000000000 fails the first block's
                    // bound, passes < 607236444000000000, and returns 605833308000000000 here.
                    if (ticks < 605833308000000000)
                    {
                        return new DateTime(605833308000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 605955996000000000)
                    {
                        return new DateTime(605955996000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 606150396000000000)
                    {
                        return new DateTime(606150396000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 606280860000000000)
                    {
                        return new DateTime(606280860000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 606450204000000000)
                    {
                        return new DateTime(606450204000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 606649788000000000)
                    {
                        return new DateTime(606649788000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 606764700000000000)
                    {
                        return new DateTime(606764700000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 606915900000000000)
                    {
                        return new DateTime(606915900000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 607079196000000000)
                    {
                        return new DateTime(607079196000000000, DateTimeKind.Utc);
                    }
                    // Like every block's last line, this return repeats the enclosing else-if
                    // bound, so the block covers its whole range without a gap.
                    return new DateTime(607236444000000000, DateTimeKind.Utc);
                }
                else if (ticks < 608821020000000000)
                {
                    // Example: ticks 607500000000000000 is at or above 607393692000000000 but
                    // below 607563036000000000, so the second test in this block returns
                    // 607563036000000000.
                    if (ticks < 607393692000000000)
                    {
                        return new DateTime(607393692000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 607563036000000000)
                    {
                        return new DateTime(607563036000000000, DateTimeKind.Utc);
                    }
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
                    return new DateTime(608821020000000000, DateTimeKind.Utc);
                }
                else if (ticks < 610387452000000000)
                {
                    // Example: ticks 609000000000000000 passes the outer bound 610387452000000000,
                    // fails < 608972220000000000, and returns 609141564000000000 from the next
                    // test.
                    if (ticks < 608972220000000000)
                    {
                        return new DateTime(608972220000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 609141564000000000)
                    {
                        return new DateTime(609141564000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 609286716000000000)
                    {
                        return new DateTime(609286716000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 609443964000000000)
                    {
                        return new DateTime(609443964000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 609601212000000000)
                    {
                        return new DateTime(609601212000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 609752412000000000)
                    {
                        return new DateTime(609752412000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 609921756000000000)
                    {
                        return new DateTime(609921756000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 610079004000000000)
                    {
                        return new DateTime(610079004000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 610236252000000000)
                    {
                        return new DateTime(610236252000000000, DateTimeKind.Utc);
                    }
                    return new DateTime(610387452000000000, DateTimeKind.Utc);
                }
                else if (ticks < 611935848000000000)
                {
                    if (ticks < 610550748000000000)
                    {
                        return new DateTime(610550748000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 610720092000000000)
                    {
                        return new DateTime(610720092000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 610865244000000000)
                    {
                        return new DateTime(610865244000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611022492000000000)
                    {
                        return new DateTime(611022492000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611179740000000000)
                    {
                        return new DateTime(611179740000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611330940000000000)
                    {
                        return new DateTime(611330940000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611494236000000000)
                    {
                        return new DateTime(611494236000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611663580000000000)
                    {
                        return new DateTime(611663580000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 611851068000000000)
                    {
                        return new DateTime(611851068000000000, DateTimeKind.Utc);
                    }
                    // Example of the untested fall-through: ticks 611900000000000000 is below the
                    // block bound 611935848000000000 but not below 611851068000000000, so it
                    // reaches this return and gets 611935848000000000.
                    return new DateTime(611935848000000000, DateTimeKind.Utc);
                }
                else if (ticks < 623481372000000000)
                {
                    // This block keeps the ten-entry shape, but its constants are not evenly
                    // spaced, as the jump before 623324160000000000 shows. Block boundaries follow
                    // the entry count, not a fixed tick interval.
                    if (ticks < 612031608000000000)
                    {
                        return new DateTime(612031608000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 612783396000000000)
                    {
                        return new DateTime(612783396000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 612910404000000000)
                    {
                        return new DateTime(612910404000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 613073700000000000)
                    {
                        return new DateTime(613073700000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 613230948000000000)
                    {
                        return new DateTime(613230948000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 613393308000000000)
                    {
                        return new DateTime(613393308000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 613545444000000000)
                    {
                        return new DateTime(613545444000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 613689732000000000)
                    {
                        return new DateTime(613689732000000000, DateTimeKind.Utc);
                    }
                    // The step from 613689732000000000 to 623324160000000000 is far wider than
                    // between other neighbouring constants. Every instant in that span, for
                    // example 620000000000000000, maps to 623324160000000000.
                    if (ticks < 623324160000000000)
                    {
                        return new DateTime(623324160000000000, DateTimeKind.Utc);
                    }
                    return new DateTime(623481372000000000, DateTimeKind.Utc);
                }
                else if (ticks < 625059972000000000)
                {
                    // Example: ticks exactly 623481372000000000, the previous block's last
                    // constant, fails that bound and lands here, where < 623644740000000000
                    // returns 623644740000000000.
                    if (ticks < 623644740000000000)
                    {
                        return new DateTime(623644740000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 623795940000000000)
                    {
                        return new DateTime(623795940000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 623959236000000000)
                    {
                        return new DateTime(623959236000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 624116484000000000)
                    {
                        return new DateTime(624116484000000000, DateTimeKind.Utc);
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
                    if (ticks < 624745476000000000)
                    {
                        return new DateTime(624745476000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 624902724000000000)
                    {
                        return new DateTime(624902724000000000, DateTimeKind.Utc);
                    }
                    return new DateTime(625059972000000000, DateTimeKind.Utc);
                }
                else if (ticks < 626638500000000000)
                {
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
                    // Example: ticks 626000000000000000 fails < 625846212000000000 and passes this
                    // test, so 626009508000000000 is returned.
                    if (ticks < 626009508000000000)
                    {
                        return new DateTime(626009508000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 626166756000000000)
                    {
                        return new DateTime(626166756000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 626324004000000000)
                    {
                        return new DateTime(626324004000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 626481252000000000)
                    {
                        return new DateTime(626481252000000000, DateTimeKind.Utc);
                    }
                    return new DateTime(626638500000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628217028000000000)
                {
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
                    if (ticks < 627902532000000000)
                    {
                        return new DateTime(627902532000000000, DateTimeKind.Utc);
                    }
                    if (ticks < 628059780000000000)
                    {
                        return new DateTime(628059780000000000, DateTimeKind.Utc);
                    }
                    // Reached for ticks in the range from 628059780000000000 up to but not
                    // including 628217028000000000, the enclosing bound.
                    return new DateTime(628217028000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628374276000000000)
                {
                    // From here on the first branch drops the inner blocks and gives each
                    // remaining constant its own else-if. Because each test both bounds the input
                    // and names the value returned, the result is the same as a block scan.
                    return new DateTime(628374276000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628531524000000000)
                {
                    return new DateTime(628531524000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628688772000000000)
                {
                    return new DateTime(628688772000000000, DateTimeKind.Utc);
                }
                else if (ticks < 628846020000000000)
                {
                    return new DateTime(628846020000000000, DateTimeKind.Utc);
                }
                else if (ticks < 629003268000000000)
                {
                    return new DateTime(629003268000000000, DateTimeKind.Utc);
                }
                else if (ticks < 629160516000000000)
                {
                    return new DateTime(629160516000000000, DateTimeKind.Utc);
                }
                else if (ticks < 629317764000000000)
                {
                    return new DateTime(629317764000000000, DateTimeKind.Utc);
                }
                else if (ticks < 629475012000000000)
                {
                    return new DateTime(629475012000000000, DateTimeKind.Utc);
                }
                else if (ticks < 629638308000000000)
                {
                    return new DateTime(629638308000000000, DateTimeKind.Utc);
                }
                // Reached for ticks from 629638308000000000 up to but not including
                // 629819748000000000. The top-level test supplies the upper bound, so no
                // comparison is needed.
                return new DateTime(629819748000000000, DateTimeKind.Utc);
            }
            else if (ticks < 631398276000000000)
            {
                // Blocks in the outer chain chain their entries with else-if instead of separate
                // ifs. Since every branch returns, this gives the same first-match result as the
                // inner ladders above.
                if (ticks < 629952804000000000)
                {
                    return new DateTime(629952804000000000, DateTimeKind.Utc);
                }
                else if (ticks < 630134244000000000)
                {
                    return new DateTime(630134244000000000, DateTimeKind.Utc);
                }
                else if (ticks < 630267300000000000)
                {
                    return new DateTime(630267300000000000, DateTimeKind.Utc);
                }
                else if (ticks < 630448740000000000)
                {
                    return new DateTime(630448740000000000, DateTimeKind.Utc);
                }
                else if (ticks < 630581796000000000)
                {
                    return new DateTime(630581796000000000, DateTimeKind.Utc);
                }
                else if (ticks < 630769284000000000)
                {
                    return new DateTime(630769284000000000, DateTimeKind.Utc);
                }
                else if (ticks < 630896292000000000)
                {
                    return new DateTime(630896292000000000, DateTimeKind.Utc);
                }
                else if (ticks < 631083780000000000)
                {
                    return new DateTime(631083780000000000, DateTimeKind.Utc);
                }
                else if (ticks < 631210788000000000)
                {
                    return new DateTime(631210788000000000, DateTimeKind.Utc);
                }
                // As in the nested blocks, this final value equals the enclosing outer bound
                // 631398276000000000, so inputs from 631210788000000000 up to that bound get it.
                return new DateTime(631398276000000000, DateTimeKind.Utc);
            }
            else if (ticks < 632976804000000000)
            {
                // Example: ticks exactly 631398276000000000 skips the previous block and returns
                // 631531332000000000 from this first test.
                if (ticks < 631531332000000000)
                {
                    return new DateTime(631531332000000000, DateTimeKind.Utc);
                }
                else if (ticks < 631712772000000000)
                {
                    return new DateTime(631712772000000000, DateTimeKind.Utc);
                }
                else if (ticks < 631845828000000000)
                {
                    return new DateTime(631845828000000000, DateTimeKind.Utc);
                }
                else if (ticks < 632027268000000000)
                {
                    return new DateTime(632027268000000000, DateTimeKind.Utc);
                }
                else if (ticks < 632160324000000000)
                {
                    return new DateTime(632160324000000000, DateTimeKind.Utc);
                }
                else if (ticks < 632347812000000000)
                {
                    return new DateTime(632347812000000000, DateTimeKind.Utc);
                }
                else if (ticks < 632474820000000000)
                {
                    return new DateTime(632474820000000000, DateTimeKind.Utc);
                }
                else if (ticks < 632662308000000000)
                {
                    return new DateTime(632662308000000000, DateTimeKind.Utc);
                }
                else if (ticks < 632789316000000000)
                {
                    return new DateTime(632789316000000000, DateTimeKind.Utc);
                }
                return new DateTime(632976804000000000, DateTimeKind.Utc);
            }
            else if (ticks < 634555332000000000)
            {
                // Example: ticks 633200000000000000 is at or above 633103812000000000 and below
                // 633291300000000000, so it returns 633291300000000000.
                if (ticks < 633103812000000000)
                {
                    return new DateTime(633103812000000000, DateTimeKind.Utc);
                }
                else if (ticks < 633291300000000000)
                {
                    return new DateTime(633291300000000000, DateTimeKind.Utc);
                }
                else if (ticks < 633424356000000000)
                {
                    return new DateTime(633424356000000000, DateTimeKind.Utc);
                }
                else if (ticks < 633605796000000000)
                {
                    return new DateTime(633605796000000000, DateTimeKind.Utc);
                }
                else if (ticks < 633738852000000000)
                {
                    return new DateTime(633738852000000000, DateTimeKind.Utc);
                }
                else if (ticks < 633920292000000000)
                {
                    return new DateTime(633920292000000000, DateTimeKind.Utc);
                }
                else if (ticks < 634053348000000000)
                {
                    return new DateTime(634053348000000000, DateTimeKind.Utc);
                }
                else if (ticks < 634240836000000000)
                {
                    return new DateTime(634240836000000000, DateTimeKind.Utc);
                }
                else if (ticks < 634367844000000000)
                {
                    return new DateTime(634367844000000000, DateTimeKind.Utc);
                }
                return new DateTime(634555332000000000, DateTimeKind.Utc);
            }
            else if (ticks < 636133860000000000)
            {
                // Each outer block spans ten consecutive constants, and its else-if bound is its
                // tenth constant. Adding or removing an entry means moving that bound and the
                // final return together.
                if (ticks < 634682340000000000)
                {
                    return new DateTime(634682340000000000, DateTimeKind.Utc);
                }
                else if (ticks < 634869828000000000)
                {
                    return new DateTime(634869828000000000, DateTimeKind.Utc);
                }
                else if (ticks < 635002884000000000)
                {
                    return new DateTime(635002884000000000, DateTimeKind.Utc);
                }
                else if (ticks < 635184324000000000)
                {
                    return new DateTime(635184324000000000, DateTimeKind.Utc);
                }
                else if (ticks < 635317380000000000)
                {
                    return new DateTime(635317380000000000, DateTimeKind.Utc);
                }
                else if (ticks < 635498820000000000)
                {
                    return new DateTime(635498820000000000, DateTimeKind.Utc);
                }
                else if (ticks < 635631876000000000)
                {
                    return new DateTime(635631876000000000, DateTimeKind.Utc);
                }
                else if (ticks < 635813316000000000)
                {
                    return new DateTime(635813316000000000, DateTimeKind.Utc);
                }
                else if (ticks < 635946372000000000)
                {
                    return new DateTime(635946372000000000, DateTimeKind.Utc);
                }
                // Example: ticks 636133859999999999 fails every test in this block, including <
                // 635946372000000000, and gets 636133860000000000, one tick later.
                return new DateTime(636133860000000000, DateTimeKind.Utc);
            }
            else if (ticks < 637712388000000000)
            {
                // Example: ticks 636500000000000000 fails < 636260868000000000 and <
                // 636448356000000000, then passes < 636575364000000000 and returns that value.
                if (ticks < 636260868000000000)
                {
                    return new DateTime(636260868000000000, DateTimeKind.Utc);
                }
                else if (ticks < 636448356000000000)
                {
                    return new DateTime(636448356000000000, DateTimeKind.Utc);
                }
                else if (ticks < 636575364000000000)
                {
                    return new DateTime(636575364000000000, DateTimeKind.Utc);
                }
                else if (ticks < 636762852000000000)
                {
                    return new DateTime(636762852000000000, DateTimeKind.Utc);
                }
                else if (ticks < 636895908000000000)
                {
                    return new DateTime(636895908000000000, DateTimeKind.Utc);
                }
                else if (ticks < 637077348000000000)
                {
                    return new DateTime(637077348000000000, DateTimeKind.Utc);
                }
                else if (ticks < 637210404000000000)
                {
                    return new DateTime(637210404000000000, DateTimeKind.Utc);
                }
                else if (ticks < 637391844000000000)
                {
                    return new DateTime(637391844000000000, DateTimeKind.Utc);
                }
                else if (ticks < 637524900000000000)
                {
                    return new DateTime(637524900000000000, DateTimeKind.Utc);
                }
                return new DateTime(637712388000000000, DateTimeKind.Utc);
            }
            else if (ticks < 639284868000000000)
            {
                // Example: ticks 638000000000000000 fails < 637839396000000000 and passes <
                // 638026884000000000, so 638026884000000000 is returned.
                if (ticks < 637839396000000000)
                {
                    return new DateTime(637839396000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638026884000000000)
                {
                    return new DateTime(638026884000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638153892000000000)
                {
                    return new DateTime(638153892000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638341380000000000)
                {
                    return new DateTime(638341380000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638474436000000000)
                {
                    return new DateTime(638474436000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638655876000000000)
                {
                    return new DateTime(638655876000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638788932000000000)
                {
                    return new DateTime(638788932000000000, DateTimeKind.Utc);
                }
                else if (ticks < 638970372000000000)
                {
                    return new DateTime(638970372000000000, DateTimeKind.Utc);
                }
                else if (ticks < 639103428000000000)
                {
                    return new DateTime(639103428000000000, DateTimeKind.Utc);
                }
                return new DateTime(639284868000000000, DateTimeKind.Utc);
            }
            else if (ticks < 640863396000000000)
            {
                // Example: ticks 640000000000000000 is at or above 639919908000000000 and below
                // 640046916000000000, so that value is returned.
                if (ticks < 639417924000000000)
                {
                    return new DateTime(639417924000000000, DateTimeKind.Utc);
                }
                else if (ticks < 639605412000000000)
                {
                    return new DateTime(639605412000000000, DateTimeKind.Utc);
                }
                else if (ticks < 639732420000000000)
                {
                    return new DateTime(639732420000000000, DateTimeKind.Utc);
                }
                else if (ticks < 639919908000000000)
                {
                    return new DateTime(639919908000000000, DateTimeKind.Utc);
                }
                else if (ticks < 640046916000000000)
                {
                    return new DateTime(640046916000000000, DateTimeKind.Utc);
                }
                else if (ticks < 640234404000000000)
                {
                    return new DateTime(640234404000000000, DateTimeKind.Utc);
                }
                else if (ticks < 640367460000000000)
                {
                    return new DateTime(640367460000000000, DateTimeKind.Utc);
                }
                else if (ticks < 640548900000000000)
                {
                    return new DateTime(640548900000000000, DateTimeKind.Utc);
                }
                else if (ticks < 640681956000000000)
                {
                    return new DateTime(640681956000000000, DateTimeKind.Utc);
                }
                return new DateTime(640863396000000000, DateTimeKind.Utc);
            }
            else if (ticks < 642441924000000000)
            {
                // Example: ticks 642441923999999999 stays below this block's bound, fails every
                // inner test, and receives 642441924000000000 from the final return.
                if (ticks < 640996452000000000)
                {
                    return new DateTime(640996452000000000, DateTimeKind.Utc);
                }
                else if (ticks < 641183940000000000)
                {
                    return new DateTime(641183940000000000, DateTimeKind.Utc);
                }
                else if (ticks < 641310948000000000)
                {
                    return new DateTime(641310948000000000, DateTimeKind.Utc);
                }
                else if (ticks < 641498436000000000)
                {
                    return new DateTime(641498436000000000, DateTimeKind.Utc);
                }
                else if (ticks < 641625444000000000)
                {
                    return new DateTime(641625444000000000, DateTimeKind.Utc);
                }
                else if (ticks < 641812932000000000)
                {
                    return new DateTime(641812932000000000, DateTimeKind.Utc);
                }
                else if (ticks < 641939940000000000)
                {
                    return new DateTime(641939940000000000, DateTimeKind.Utc);
                }
                else if (ticks < 642127428000000000)
                {
                    return new DateTime(642127428000000000, DateTimeKind.Utc);
                }
                else if (ticks < 642260484000000000)
                {
                    return new DateTime(642260484000000000, DateTimeKind.Utc);
                }
                return new DateTime(642441924000000000, DateTimeKind.Utc);
            }
            else if (ticks < 642574980000000000)
            {
                // After the last ten-entry block, the remaining constants are listed singly in the
                // outer chain.
                return new DateTime(642574980000000000, DateTimeKind.Utc);
            }
            else if (ticks < 642756420000000000)
            {
                return new DateTime(642756420000000000, DateTimeKind.Utc);
            }
            // Every input at or above 642756420000000000 gets this constant, the largest in the
            // table. No comparison bounds the input from above on this path.
            return new DateTime(642815100000000000, DateTimeKind.Utc);
        }

        /// <summary>
        /// Uses a double-checked lazy initialization. The field is read without a lock, and the
        /// lock is taken only while it is still null, so InitializeUtcThresholds runs once the list
        /// is first needed rather than when the converter is built.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Once the field holds a list, callers take this path and never touch the lock.
            if (_utcThresholds == null)
            {
                // Serialises the first callers on _lockUtcObj, so only one of them can run the
                // initializer at a time.
                lock (_lockUtcObj)
                {
                    // This re-check is required because another thread may have filled the field
                    // between the outer test and acquiring the lock. Without it, each waiting
                    // thread would call InitializeUtcThresholds again and overwrite the stored
                    // list.
                    if (_utcThresholds == null)
                    {
                        // If InitializeUtcThresholds returns null, the field stays null and the
                        // next call takes the lock and runs it again.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Every caller receives the reference stored in the field, so no copy is made per call
            // and all callers share one list.
            return _utcThresholds;
        }
    }
}
