/*
 * Answers two questions about one time zone for Converter18: the next transition instant after a
 * given moment, and the list of UTC thresholds. GetNextDSTChange first moves its argument to UTC
 * through this converter's own LocalToUtc. It then walks a fixed, ascending table of tick values,
 * written out as nested comparisons, and returns the first entry strictly greater than the input,
 * as a UTC DateTime. GetUtcThresholds builds its list on the first request, under a lock, and
 * gives every later caller the same stored list.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    internal sealed partial class Converter18 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {

        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through an
        /// ITimeConverter reference. The search is an unrolled tree. Outer tests on tick ranges
        /// pick a block, and inside each block a run of at most ten strict less-than tests picks
        /// the entry. Each test uses '&lt;', so an input equal to an entry skips past it. A caller
        /// that feeds each result back in as the next input therefore moves forward instead of
        /// getting the same instant again.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified kinds both take this branch, so an Unspecified value is read
            // as local time in this converter's zone, not as UTC. The cast to ITimeConverter
            // reaches the explicit LocalToUtc implementation. Every table entry below is a UTC
            // tick count, so comparing unconverted local ticks would shift the answer by the
            // zone's offset.
            if (current.Kind != DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // All later tests work on this raw count of 100-nanosecond units, so the Kind plays no
            // part once the value has been converted above.
            long ticks = current.Ticks;
            // First split of the tree. Everything below 623638656000000000 is resolved in this
            // branch. Larger inputs go on to the splits at 639732420000000000 and
            // 641310948000000000, so one call makes only a few dozen comparisons at most, not a
            // scan of the whole table.
            if (ticks < 623638656000000000L)
            {
                // Each inner block's bound is also that block's last entry. An input that gets
                // past the outer test is therefore answered inside the block and never drops into
                // the next one. Any new entry must keep the whole table ascending, and any block
                // bound it affects must move with it; otherwise some entries become unreachable.
                if (ticks < 605628540000000000L)
                {
                    // Every input below the earliest entry maps to it, however far back it lies,
                    // down to DateTime.MinValue at zero ticks.
                    if (ticks < 603052150050000000L)
                    {
                        return new DateTime(603052150050000000L, DateTimeKind.Utc);
                    }
                    // Example: ticks equal to 603052150050000000 fail the test above, because that
                    // value is not strictly less than itself. They reach this test and get
                    // 604460412000000000, the next entry.
                    if (ticks < 604460412000000000L)
                    {
                        return new DateTime(604460412000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 604577952000000000L)
                    {
                        return new DateTime(604577952000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 604681596000000000L)
                    {
                        return new DateTime(604681596000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 604878588000000000L)
                    {
                        return new DateTime(604878588000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 604997820000000000L)
                    {
                        return new DateTime(604997820000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 605193948000000000L)
                    {
                        return new DateTime(605193948000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 605312316000000000L)
                    {
                        return new DateTime(605312316000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 605509308000000000L)
                    {
                        return new DateTime(605509308000000000L, DateTimeKind.Utc);
                    }
                    // Reached only for ticks in [605509308000000000, 605628540000000000). Inputs
                    // at or above the upper end were already sent past this block by the test at
                    // the top of the block.
                    return new DateTime(605628540000000000L, DateTimeKind.Utc);
                }
                // Second block of the early range, holding entries above 605628540000000000 up to
                // and including 608192028000000000.
                if (ticks < 608192028000000000L)
                {
                    // Example: ticks 605700000000000000 are not below 605628540000000000 but are
                    // below 608192028000000000. The first test here holds, so the answer is
                    // 605825532000000000.
                    if (ticks < 605825532000000000L)
                    {
                        return new DateTime(605825532000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 605943900000000000L)
                    {
                        return new DateTime(605943900000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 606140892000000000L)
                    {
                        return new DateTime(606140892000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 606931452000000000L)
                    {
                        return new DateTime(606931452000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 607087836000000000L)
                    {
                        return new DateTime(607087836000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 607563036000000000L)
                    {
                        return new DateTime(607563036000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 607708188000000000L)
                    {
                        return new DateTime(607708188000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 607871484000000000L)
                    {
                        return new DateTime(607871484000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 608022684000000000L)
                    {
                        return new DateTime(608022684000000000L, DateTimeKind.Utc);
                    }
                    // Covers [608022684000000000, 608192028000000000). The result equals this
                    // block's bound.
                    return new DateTime(608192028000000000L, DateTimeKind.Utc);
                }
                // Third block. Example: ticks 609000000000000000 fail the tests against
                // 608343228000000000, 608512572000000000 and 608657724000000000. They pass the
                // test against 609141564000000000 and return that value.
                if (ticks < 610387452000000000L)
                {
                    if (ticks < 608343228000000000L)
                    {
                        return new DateTime(608343228000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 608512572000000000L)
                    {
                        return new DateTime(608512572000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 608657724000000000L)
                    {
                        return new DateTime(608657724000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 609141564000000000L)
                    {
                        return new DateTime(609141564000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 609286716000000000L)
                    {
                        return new DateTime(609286716000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 609443964000000000L)
                    {
                        return new DateTime(609443964000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 609601212000000000L)
                    {
                        return new DateTime(609601212000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 610079004000000000L)
                    {
                        return new DateTime(610079004000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 610236252000000000L)
                    {
                        return new DateTime(610236252000000000L, DateTimeKind.Utc);
                    }
                    // Covers [610236252000000000, 610387452000000000), the last span before the
                    // next block's lower edge.
                    return new DateTime(610387452000000000L, DateTimeKind.Utc);
                }
                // Fourth block. Example: ticks 611900000000000000 are not below
                // 611851068000000000, so they fall through every test to the closing return, which
                // gives 611935740000000000.
                if (ticks < 611935740000000000L)
                {
                    if (ticks < 610550748000000000L)
                    {
                        return new DateTime(610550748000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 610720092000000000L)
                    {
                        return new DateTime(610720092000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 610865244000000000L)
                    {
                        return new DateTime(610865244000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 611022492000000000L)
                    {
                        return new DateTime(611022492000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 611179740000000000L)
                    {
                        return new DateTime(611179740000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 611330940000000000L)
                    {
                        return new DateTime(611330940000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 611494236000000000L)
                    {
                        return new DateTime(611494236000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 611663580000000000L)
                    {
                        return new DateTime(611663580000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 611851068000000000L)
                    {
                        return new DateTime(611851068000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(611935740000000000L, DateTimeKind.Utc);
                }
                // Fifth block. The gaps between its entries are uneven, so no entry can be
                // computed from its neighbours; each one has to be read from the table as written.
                // Example: ticks 612600000000000000 pass none of the first four tests and return
                // 612619128000000000.
                if (ticks < 613042488000000000L)
                {
                    if (ticks < 612129276000000000L)
                    {
                        return new DateTime(612129276000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 612286524000000000L)
                    {
                        return new DateTime(612286524000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 612444636000000000L)
                    {
                        return new DateTime(612444636000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 612582876000000000L)
                    {
                        return new DateTime(612582876000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 612619128000000000L)
                    {
                        return new DateTime(612619128000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 612715896000000000L)
                    {
                        return new DateTime(612715896000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 612776412000000000L)
                    {
                        return new DateTime(612776412000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 612897372000000000L)
                    {
                        return new DateTime(612897372000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 612927576000000000L)
                    {
                        return new DateTime(612927576000000000L, DateTimeKind.Utc);
                    }
                    // Covers [612927576000000000, 613042488000000000).
                    return new DateTime(613042488000000000L, DateTimeKind.Utc);
                }
                // Sixth block. Example: ticks exactly 613865052000000000 fail this block's bound
                // test because it is strict. They go on to the seventh block, whose first test
                // gives 614022300000000000, so an input sitting on an entry always gets a later
                // one.
                if (ticks < 613865052000000000L)
                {
                    if (ticks < 613096956000000000L)
                    {
                        return new DateTime(613096956000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 613211868000000000L)
                    {
                        return new DateTime(613211868000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 613248120000000000L)
                    {
                        return new DateTime(613248120000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 613356984000000000L)
                    {
                        return new DateTime(613356984000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 613411452000000000L)
                    {
                        return new DateTime(613411452000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 613526364000000000L)
                    {
                        return new DateTime(613526364000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 613562616000000000L)
                    {
                        return new DateTime(613562616000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 613671480000000000L)
                    {
                        return new DateTime(613671480000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 613725948000000000L)
                    {
                        return new DateTime(613725948000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(613865052000000000L, DateTimeKind.Utc);
                }
                // Seventh block, from just above 613865052000000000 up to 615758184000000000.
                if (ticks < 615758184000000000L)
                {
                    if (ticks < 614022300000000000L)
                    {
                        return new DateTime(614022300000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 614179656000000000L)
                    {
                        return new DateTime(614179656000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 614336904000000000L)
                    {
                        return new DateTime(614336904000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 614494152000000000L)
                    {
                        return new DateTime(614494152000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 614651400000000000L)
                    {
                        return new DateTime(614651400000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 614808648000000000L)
                    {
                        return new DateTime(614808648000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 614965896000000000L)
                    {
                        return new DateTime(614965896000000000L, DateTimeKind.Utc);
                    }
                    // The step from 614965896000000000 to 615437640000000000 is wider than the
                    // steps around it, so every input in that span gets 615437640000000000.
                    // Example: ticks 615000000000000000 return it.
                    if (ticks < 615437640000000000L)
                    {
                        return new DateTime(615437640000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 615600936000000000L)
                    {
                        return new DateTime(615600936000000000L, DateTimeKind.Utc);
                    }
                    return new DateTime(615758184000000000L, DateTimeKind.Utc);
                }
                // Eighth block. Most steps between its entries are 157248000000000 ticks, but the
                // last two steps are 163296000000000 and 157248000000000. The table lists each
                // value in full rather than deriving it.
                if (ticks < 617336712000000000L)
                {
                    if (ticks < 615915432000000000L)
                    {
                        return new DateTime(615915432000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 616072680000000000L)
                    {
                        return new DateTime(616072680000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 616229928000000000L)
                    {
                        return new DateTime(616229928000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 616387176000000000L)
                    {
                        return new DateTime(616387176000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 616544424000000000L)
                    {
                        return new DateTime(616544424000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 616701672000000000L)
                    {
                        return new DateTime(616701672000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 616858920000000000L)
                    {
                        return new DateTime(616858920000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 617016168000000000L)
                    {
                        return new DateTime(617016168000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 617179464000000000L)
                    {
                        return new DateTime(617179464000000000L, DateTimeKind.Utc);
                    }
                    // Covers [617179464000000000, 617336712000000000).
                    return new DateTime(617336712000000000L, DateTimeKind.Utc);
                }
                // Ninth block, the last nested one in the early range. It ends at
                // 618909192000000000.
                if (ticks < 618909192000000000L)
                {
                    if (ticks < 617493960000000000L)
                    {
                        return new DateTime(617493960000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 617651208000000000L)
                    {
                        return new DateTime(617651208000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 617808456000000000L)
                    {
                        return new DateTime(617808456000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 617965704000000000L)
                    {
                        return new DateTime(617965704000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 618122952000000000L)
                    {
                        return new DateTime(618122952000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 618280200000000000L)
                    {
                        return new DateTime(618280200000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 618437448000000000L)
                    {
                        return new DateTime(618437448000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 618594696000000000L)
                    {
                        return new DateTime(618594696000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 618751944000000000L)
                    {
                        return new DateTime(618751944000000000L, DateTimeKind.Utc);
                    }
                    // Covers [618751944000000000, 618909192000000000).
                    return new DateTime(618909192000000000L, DateTimeKind.Utc);
                }
                // Past the last nested block of the early range, entries are tested one after
                // another with no further grouping. The same rule applies: the first entry
                // strictly above the input wins. Example: ticks 619000000000000000 return
                // 619072488000000000.
                if (ticks < 619072488000000000L)
                {
                    return new DateTime(619072488000000000L, DateTimeKind.Utc);
                }
                if (ticks < 619229736000000000L)
                {
                    return new DateTime(619229736000000000L, DateTimeKind.Utc);
                }
                if (ticks < 619386984000000000L)
                {
                    return new DateTime(619386984000000000L, DateTimeKind.Utc);
                }
                if (ticks < 619544232000000000L)
                {
                    return new DateTime(619544232000000000L, DateTimeKind.Utc);
                }
                if (ticks < 619701480000000000L)
                {
                    return new DateTime(619701480000000000L, DateTimeKind.Utc);
                }
                if (ticks < 619858728000000000L)
                {
                    return new DateTime(619858728000000000L, DateTimeKind.Utc);
                }
                if (ticks < 620015976000000000L)
                {
                    return new DateTime(620015976000000000L, DateTimeKind.Utc);
                }
                if (ticks < 620173224000000000L)
                {
                    return new DateTime(620173224000000000L, DateTimeKind.Utc);
                }
                // The step from 620173224000000000 to 623481408000000000 is much wider than the
                // spacing of the nearby entries, so every input in that span gets
                // 623481408000000000.
                if (ticks < 623481408000000000L)
                {
                    return new DateTime(623481408000000000L, DateTimeKind.Utc);
                }
                // Covers [623481408000000000, 623638656000000000). The early range ends exactly at
                // the first split value, so that value is itself an entry and is returned here.
                return new DateTime(623638656000000000L, DateTimeKind.Utc);
            }
            // Middle range, for ticks from 623638656000000000 up to 639732420000000000, divided
            // into nine blocks and then a flat run. Example: ticks 630000000000000000 pass the
            // first three block bounds and enter the block bounded by 630267300000000000. There
            // they are not below 629952804000000000 and so return 630134244000000000.
            if (ticks < 639732420000000000L)
            {
                // First middle block. An input exactly at 623638656000000000 lands here and
                // returns 623795904000000000.
                if (ticks < 625217220000000000L)
                {
                    if (ticks < 623795904000000000L)
                    {
                        return new DateTime(623795904000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 623959200000000000L)
                    {
                        return new DateTime(623959200000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 624116448000000000L)
                    {
                        return new DateTime(624116448000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 624273696000000000L)
                    {
                        return new DateTime(624273696000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 624430980000000000L)
                    {
                        return new DateTime(624430980000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 624588192000000000L)
                    {
                        return new DateTime(624588192000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 624745476000000000L)
                    {
                        return new DateTime(624745476000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 624902724000000000L)
                    {
                        return new DateTime(624902724000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 625059972000000000L)
                    {
                        return new DateTime(625059972000000000L, DateTimeKind.Utc);
                    }
                    // Covers [625059972000000000, 625217220000000000).
                    return new DateTime(625217220000000000L, DateTimeKind.Utc);
                }
                // Second middle block, ending at 626795748000000000.
                if (ticks < 626795748000000000L)
                {
                    if (ticks < 625374468000000000L)
                    {
                        return new DateTime(625374468000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 625531752000000000L)
                    {
                        return new DateTime(625531752000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 625688964000000000L)
                    {
                        return new DateTime(625688964000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 625846212000000000L)
                    {
                        return new DateTime(625846212000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626009508000000000L)
                    {
                        return new DateTime(626009508000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626166756000000000L)
                    {
                        return new DateTime(626166756000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626324004000000000L)
                    {
                        return new DateTime(626324004000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626481252000000000L)
                    {
                        return new DateTime(626481252000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 626638500000000000L)
                    {
                        return new DateTime(626638500000000000L, DateTimeKind.Utc);
                    }
                    // Covers [626638500000000000, 626795748000000000).
                    return new DateTime(626795748000000000L, DateTimeKind.Utc);
                }
                // Third middle block, ending at 628374276000000000.
                if (ticks < 628374276000000000L)
                {
                    if (ticks < 626952996000000000L)
                    {
                        return new DateTime(626952996000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 627110244000000000L)
                    {
                        return new DateTime(627110244000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 627267492000000000L)
                    {
                        return new DateTime(627267492000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 627424740000000000L)
                    {
                        return new DateTime(627424740000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 627581988000000000L)
                    {
                        return new DateTime(627581988000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 627739236000000000L)
                    {
                        return new DateTime(627739236000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 627902532000000000L)
                    {
                        return new DateTime(627902532000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 628059780000000000L)
                    {
                        return new DateTime(628059780000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 628217028000000000L)
                    {
                        return new DateTime(628217028000000000L, DateTimeKind.Utc);
                    }
                    // Covers [628217028000000000, 628374276000000000). The next block starts above
                    // this value.
                    return new DateTime(628374276000000000L, DateTimeKind.Utc);
                }
                // Fourth middle block. Its first entry, 628688772000000000, lies well above the
                // previous bound, so every input in [628374276000000000, 628688772000000000)
                // returns 628688772000000000.
                if (ticks < 630267300000000000L)
                {
                    if (ticks < 628688772000000000L)
                    {
                        return new DateTime(628688772000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 628846020000000000L)
                    {
                        return new DateTime(628846020000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 629003268000000000L)
                    {
                        return new DateTime(629003268000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 629160516000000000L)
                    {
                        return new DateTime(629160516000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 629317764000000000L)
                    {
                        return new DateTime(629317764000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 629475012000000000L)
                    {
                        return new DateTime(629475012000000000L, DateTimeKind.Utc);
                    }
                    // The step from 629475012000000000 to 629819748000000000 is wider than its
                    // neighbours, so inputs in that span all return 629819748000000000.
                    if (ticks < 629819748000000000L)
                    {
                        return new DateTime(629819748000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 629952804000000000L)
                    {
                        return new DateTime(629952804000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 630134244000000000L)
                    {
                        return new DateTime(630134244000000000L, DateTimeKind.Utc);
                    }
                    // Covers [630134244000000000, 630267300000000000).
                    return new DateTime(630267300000000000L, DateTimeKind.Utc);
                }
                // Fifth middle block. Example: ticks 631000000000000000 are not below
                // 630896292000000000, pass the test against 631083780000000000 and return it.
                if (ticks < 631845828000000000L)
                {
                    if (ticks < 630448740000000000L)
                    {
                        return new DateTime(630448740000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 630581796000000000L)
                    {
                        return new DateTime(630581796000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 630769284000000000L)
                    {
                        return new DateTime(630769284000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 630896292000000000L)
                    {
                        return new DateTime(630896292000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 631083780000000000L)
                    {
                        return new DateTime(631083780000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 631210788000000000L)
                    {
                        return new DateTime(631210788000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 631398276000000000L)
                    {
                        return new DateTime(631398276000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 631531332000000000L)
                    {
                        return new DateTime(631531332000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 631712772000000000L)
                    {
                        return new DateTime(631712772000000000L, DateTimeKind.Utc);
                    }
                    // Covers [631712772000000000, 631845828000000000).
                    return new DateTime(631845828000000000L, DateTimeKind.Utc);
                }
                // Sixth middle block, ending at 633424356000000000.
                if (ticks < 633424356000000000L)
                {
                    if (ticks < 632027268000000000L)
                    {
                        return new DateTime(632027268000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 632160324000000000L)
                    {
                        return new DateTime(632160324000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 632347812000000000L)
                    {
                        return new DateTime(632347812000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 632474820000000000L)
                    {
                        return new DateTime(632474820000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 632662308000000000L)
                    {
                        return new DateTime(632662308000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 632789316000000000L)
                    {
                        return new DateTime(632789316000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 632976804000000000L)
                    {
                        return new DateTime(632976804000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 633103812000000000L)
                    {
                        return new DateTime(633103812000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 633291300000000000L)
                    {
                        return new DateTime(633291300000000000L, DateTimeKind.Utc);
                    }
                    // Covers [633291300000000000, 633424356000000000).
                    return new DateTime(633424356000000000L, DateTimeKind.Utc);
                }
                // Seventh middle block. Example: ticks 634000000000000000 fail the test against
                // 633920292000000000 and return 634053348000000000.
                if (ticks < 635002884000000000L)
                {
                    if (ticks < 633605796000000000L)
                    {
                        return new DateTime(633605796000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 633738852000000000L)
                    {
                        return new DateTime(633738852000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 633920292000000000L)
                    {
                        return new DateTime(633920292000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 634053348000000000L)
                    {
                        return new DateTime(634053348000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 634240836000000000L)
                    {
                        return new DateTime(634240836000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 634367844000000000L)
                    {
                        return new DateTime(634367844000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 634555332000000000L)
                    {
                        return new DateTime(634555332000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 634682340000000000L)
                    {
                        return new DateTime(634682340000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 634869828000000000L)
                    {
                        return new DateTime(634869828000000000L, DateTimeKind.Utc);
                    }
                    // Covers [634869828000000000, 635002884000000000).
                    return new DateTime(635002884000000000L, DateTimeKind.Utc);
                }
                // Eighth middle block, ending at 636575364000000000.
                if (ticks < 636575364000000000L)
                {
                    if (ticks < 635184324000000000L)
                    {
                        return new DateTime(635184324000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 635317380000000000L)
                    {
                        return new DateTime(635317380000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 635498820000000000L)
                    {
                        return new DateTime(635498820000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 635631876000000000L)
                    {
                        return new DateTime(635631876000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 635813316000000000L)
                    {
                        return new DateTime(635813316000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 635946372000000000L)
                    {
                        return new DateTime(635946372000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 636133860000000000L)
                    {
                        return new DateTime(636133860000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 636260868000000000L)
                    {
                        return new DateTime(636260868000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 636448356000000000L)
                    {
                        return new DateTime(636448356000000000L, DateTimeKind.Utc);
                    }
                    // Covers [636448356000000000, 636575364000000000).
                    return new DateTime(636575364000000000L, DateTimeKind.Utc);
                }
                // Ninth and last nested middle block, ending at 638153892000000000.
                if (ticks < 638153892000000000L)
                {
                    if (ticks < 636762852000000000L)
                    {
                        return new DateTime(636762852000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 636895908000000000L)
                    {
                        return new DateTime(636895908000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 637077348000000000L)
                    {
                        return new DateTime(637077348000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 637210404000000000L)
                    {
                        return new DateTime(637210404000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 637391844000000000L)
                    {
                        return new DateTime(637391844000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 637524900000000000L)
                    {
                        return new DateTime(637524900000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 637712388000000000L)
                    {
                        return new DateTime(637712388000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 637839396000000000L)
                    {
                        return new DateTime(637839396000000000L, DateTimeKind.Utc);
                    }
                    if (ticks < 638026884000000000L)
                    {
                        return new DateTime(638026884000000000L, DateTimeKind.Utc);
                    }
                    // Covers [638026884000000000, 638153892000000000).
                    return new DateTime(638153892000000000L, DateTimeKind.Utc);
                }
                // Flat run closing the middle range. Example: ticks exactly 638153892000000000
                // fail the block bound above and return 638341380000000000 here.
                if (ticks < 638341380000000000L)
                {
                    return new DateTime(638341380000000000L, DateTimeKind.Utc);
                }
                if (ticks < 638474436000000000L)
                {
                    return new DateTime(638474436000000000L, DateTimeKind.Utc);
                }
                if (ticks < 638655876000000000L)
                {
                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                }
                if (ticks < 638788932000000000L)
                {
                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                }
                if (ticks < 638970372000000000L)
                {
                    return new DateTime(638970372000000000L, DateTimeKind.Utc);
                }
                if (ticks < 639103428000000000L)
                {
                    return new DateTime(639103428000000000L, DateTimeKind.Utc);
                }
                if (ticks < 639284868000000000L)
                {
                    return new DateTime(639284868000000000L, DateTimeKind.Utc);
                }
                if (ticks < 639417924000000000L)
                {
                    return new DateTime(639417924000000000L, DateTimeKind.Utc);
                }
                if (ticks < 639605412000000000L)
                {
                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                }
                // Covers [639605412000000000, 639732420000000000), which ends the middle range at
                // the second split value.
                return new DateTime(639732420000000000L, DateTimeKind.Utc);
            }
            // Only nested block of the late range. Example: ticks 640000000000000000 are not below
            // 639919908000000000 but are below 640046916000000000, so they return
            // 640046916000000000.
            if (ticks < 641310948000000000L)
            {
                if (ticks < 639919908000000000L)
                {
                    return new DateTime(639919908000000000L, DateTimeKind.Utc);
                }
                if (ticks < 640046916000000000L)
                {
                    return new DateTime(640046916000000000L, DateTimeKind.Utc);
                }
                if (ticks < 640234404000000000L)
                {
                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                }
                if (ticks < 640367460000000000L)
                {
                    return new DateTime(640367460000000000L, DateTimeKind.Utc);
                }
                if (ticks < 640548900000000000L)
                {
                    return new DateTime(640548900000000000L, DateTimeKind.Utc);
                }
                if (ticks < 640681956000000000L)
                {
                    return new DateTime(640681956000000000L, DateTimeKind.Utc);
                }
                if (ticks < 640863396000000000L)
                {
                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                }
                if (ticks < 640996452000000000L)
                {
                    return new DateTime(640996452000000000L, DateTimeKind.Utc);
                }
                if (ticks < 641183940000000000L)
                {
                    return new DateTime(641183940000000000L, DateTimeKind.Utc);
                }
                // Covers [641183940000000000, 641310948000000000).
                return new DateTime(641310948000000000L, DateTimeKind.Utc);
            }
            // Final flat run, for ticks at or above 641310948000000000. Its tests run in ascending
            // order like the other runs.
            if (ticks < 641498436000000000L)
            {
                return new DateTime(641498436000000000L, DateTimeKind.Utc);
            }
            if (ticks < 641625444000000000L)
            {
                return new DateTime(641625444000000000L, DateTimeKind.Utc);
            }
            if (ticks < 641812932000000000L)
            {
                return new DateTime(641812932000000000L, DateTimeKind.Utc);
            }
            if (ticks < 641939940000000000L)
            {
                return new DateTime(641939940000000000L, DateTimeKind.Utc);
            }
            if (ticks < 642127428000000000L)
            {
                return new DateTime(642127428000000000L, DateTimeKind.Utc);
            }
            if (ticks < 642260484000000000L)
            {
                return new DateTime(642260484000000000L, DateTimeKind.Utc);
            }
            if (ticks < 642441924000000000L)
            {
                return new DateTime(642441924000000000L, DateTimeKind.Utc);
            }
            if (ticks < 642574980000000000L)
            {
                return new DateTime(642574980000000000L, DateTimeKind.Utc);
            }
            // Inputs in [642574980000000000, 642756420000000000) return 642756420000000000.
            if (ticks < 642756420000000000L)
            {
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            }
            // Closing return with no test before it. Every input from 642756420000000000 upward,
            // however large, gets 642815136000000000. The result therefore does not depend on how
            // far past that point the input lies.
            return new DateTime(642815136000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// This explicit implementation of ITimeZoneThresholdInfoProvider builds the list lazily
        /// through InitializeUtcThresholds. It keeps the list in _utcThresholds, which holds the
        /// result for all later calls on this instance. _lockUtcObj guards only the first build.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Fast path: once the field is set, callers return it at once without taking the lock.
            if (_utcThresholds == null)
            {
                // Makes concurrent first callers build the list one at a time, so threads that
                // arrive together do not each run InitializeUtcThresholds at the same time.
                lock (_lockUtcObj)
                {
                    // Checked again inside the lock because another thread may have finished the
                    // build between the outer test and this thread getting the lock. Without this
                    // second test, a thread that waited on the lock would build the list again and
                    // overwrite the field.
                    if (_utcThresholds == null)
                    {
                        // The field is assigned only after InitializeUtcThresholds returns. If
                        // that call throws, the field stays null, the lock is released, and the
                        // next caller tries the build again.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }

            // Every call after the first successful build returns the same list instance. Callers
            // share it and see it through the read-only IReadOnlyList interface.
            return _utcThresholds;
        }
    }
}
