/*
 * Finds, for a given instant, the next entry in a fixed, ascending table of tick counts, and
 * lazily builds a shared list of UTC thresholds. GetNextDSTChange first brings its input to UTC
 * through the class's own LocalToUtc. It then walks a hand-unrolled two-level search over 170
 * literal tick values and returns the first value strictly greater than the input as a UTC
 * DateTime, or the table's last value once the input reaches the final search bound.
 * GetUtcThresholds fills the _utcThresholds field through InitializeUtcThresholds under
 * _lockUtcObj and afterwards hands that same list to every caller.
 */
using DorroRio;
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
        internal sealed partial class Converter166 : ITimeConverter, ITimeZoneThresholdInfoProvider
        {
                /// <summary>
                /// Returns the next table entry after current as a DateTime whose Kind is always
                /// Utc, whatever Kind the argument had, so a caller that wants local time must
                /// convert the result back. Every comparison uses strict less-than, so an input
                /// that lands exactly on an entry is answered by the following entry, not by
                /// itself.
                /// </summary>
                DateTime ITimeConverter.GetNextDSTChange(DateTime current)
                {
                        // Convert to UTC if needed
                        if (current.Kind != DateTimeKind.Utc)
                        {
                                // The cast is needed because LocalToUtc is an explicit interface
                                // implementation and cannot be called on this directly. Every
                                // comparison below assumes UTC ticks, so skipping this step would
                                // compare local ticks against a UTC table and could pick the wrong
                                // entry near a boundary.
                                current = ((ITimeConverter)this).LocalToUtc(current);
                        }
                        // Handling daylight-saving transitions
                        long ticks = current.Ticks;

                        #region Auto generated data region ##BCb-Uc_0Ob04TfpGogA
                        // The table is searched as a tree. This first bound splits it into 100
                        // entries below and 70 above. Each half is cut into blocks of ten by
                        // further bounds, and a linear scan finishes inside one block. Each
                        // block's bound equals that block's last entry, so the entries must stay
                        // strictly ascending and every bound must match its block's final return,
                        // or a lookup lands in the wrong block. The deepest path costs 19
                        // comparisons.
                        if (ticks < 631845828000000000L)
                        {
                                // First block of ten. Example: ticks 600000000000000000 passes the
                                // bounds 631845828000000000 and 605645820000000000 and is not
                                // below 597320322040000000. It is below 604447452000000000, so
                                // that value is returned.
                                if (ticks < 605645820000000000L)
                                {
                                        // A tick count of zero, or anything under this first
                                        // entry, returns this first entry. There is no earlier
                                        // value, so every input before the table's start maps
                                        // here.
                                        if (ticks < 597320322040000000L) return new DateTime(597320322040000000L, DateTimeKind.Utc);
                                        // An input exactly equal to 597320322040000000 fails the
                                        // strict test above and is answered by this next entry.
                                        if (ticks < 604447452000000000L) return new DateTime(604447452000000000L, DateTimeKind.Utc);
                                        if (ticks < 604551132000000000L) return new DateTime(604551132000000000L, DateTimeKind.Utc);
                                        if (ticks < 604708380000000000L) return new DateTime(604708380000000000L, DateTimeKind.Utc);
                                        if (ticks < 604865628000000000L) return new DateTime(604865628000000000L, DateTimeKind.Utc);
                                        if (ticks < 605004732000000000L) return new DateTime(605004732000000000L, DateTimeKind.Utc);
                                        if (ticks < 605186172000000000L) return new DateTime(605186172000000000L, DateTimeKind.Utc);
                                        if (ticks < 605313180000000000L) return new DateTime(605313180000000000L, DateTimeKind.Utc);
                                        if (ticks < 605500668000000000L) return new DateTime(605500668000000000L, DateTimeKind.Utc);
                                        // Reached when ticks lie from 605500668000000000 inclusive
                                        // up to 605645820000000000 exclusive. Returning the block
                                        // bound itself is what keeps bound and last entry
                                        // identical.
                                        return new DateTime(605645820000000000L, DateTimeKind.Utc);
                                }
                                // Second block, for ticks from 605645820000000000 up to just under
                                // 613846980000000000. Its guard is again its own last entry.
                                if (ticks < 613846980000000000L)
                                {
                                        // Example: ticks exactly 605645820000000000 skips the
                                        // first block, because that guard is strict, and is
                                        // answered here with 605803068000000000.
                                        if (ticks < 605803068000000000L) return new DateTime(605803068000000000L, DateTimeKind.Utc);
                                        if (ticks < 612031644000000000L) return new DateTime(612031644000000000L, DateTimeKind.Utc);
                                        if (ticks < 612783396000000000L) return new DateTime(612783396000000000L, DateTimeKind.Utc);
                                        if (ticks < 612910404000000000L) return new DateTime(612910404000000000L, DateTimeKind.Utc);
                                        if (ticks < 613073700000000000L) return new DateTime(613073700000000000L, DateTimeKind.Utc);
                                        if (ticks < 613230948000000000L) return new DateTime(613230948000000000L, DateTimeKind.Utc);
                                        if (ticks < 613375164000000000L) return new DateTime(613375164000000000L, DateTimeKind.Utc);
                                        if (ticks < 613545444000000000L) return new DateTime(613545444000000000L, DateTimeKind.Utc);
                                        if (ticks < 613688796000000000L) return new DateTime(613688796000000000L, DateTimeKind.Utc);
                                        // Same pattern as every block: the unconditional return
                                        // equals the guard, so nothing inside the block can be
                                        // skipped.
                                        return new DateTime(613846980000000000L, DateTimeKind.Utc);
                                }
                                // Third block, for ticks from 613846980000000000 up to just under
                                // 620850492000000000.
                                if (ticks < 620850492000000000L)
                                {
                                        if (ticks < 614022372000000000L) return new DateTime(614022372000000000L, DateTimeKind.Utc);
                                        if (ticks < 614161404000000000L) return new DateTime(614161404000000000L, DateTimeKind.Utc);
                                        if (ticks < 614336796000000000L) return new DateTime(614336796000000000L, DateTimeKind.Utc);
                                        if (ticks < 614463876000000000L) return new DateTime(614463876000000000L, DateTimeKind.Utc);
                                        if (ticks < 614651364000000000L) return new DateTime(614651364000000000L, DateTimeKind.Utc);
                                        // Entries are not evenly spaced. The step from
                                        // 614651364000000000 to 620215452000000000 is far larger
                                        // than its neighbours, so blocks are split by count, ten
                                        // entries each, not by equal time spans.
                                        if (ticks < 620215452000000000L) return new DateTime(620215452000000000L, DateTimeKind.Utc);
                                        if (ticks < 620324280000000000L) return new DateTime(620324280000000000L, DateTimeKind.Utc);
                                        if (ticks < 620535996000000000L) return new DateTime(620535996000000000L, DateTimeKind.Utc);
                                        if (ticks < 620638776000000000L) return new DateTime(620638776000000000L, DateTimeKind.Utc);
                                        // The last entry of this block equals the guard of the
                                        // block that follows, so adjacent blocks share their edge
                                        // value without overlap.
                                        return new DateTime(620850492000000000L, DateTimeKind.Utc);
                                }
                                // Fourth block, for ticks from 620850492000000000 up to just under
                                // 622435068000000000.
                                if (ticks < 622435068000000000L)
                                {
                                        if (ticks < 620953272000000000L) return new DateTime(620953272000000000L, DateTimeKind.Utc);
                                        if (ticks < 621171036000000000L) return new DateTime(621171036000000000L, DateTimeKind.Utc);
                                        if (ticks < 621273816000000000L) return new DateTime(621273816000000000L, DateTimeKind.Utc);
                                        if (ticks < 621485532000000000L) return new DateTime(621485532000000000L, DateTimeKind.Utc);
                                        if (ticks < 621588312000000000L) return new DateTime(621588312000000000L, DateTimeKind.Utc);
                                        if (ticks < 621793980000000000L) return new DateTime(621793980000000000L, DateTimeKind.Utc);
                                        if (ticks < 621902844000000000L) return new DateTime(621902844000000000L, DateTimeKind.Utc);
                                        if (ticks < 622114524000000000L) return new DateTime(622114524000000000L, DateTimeKind.Utc);
                                        if (ticks < 622223352000000000L) return new DateTime(622223352000000000L, DateTimeKind.Utc);
                                        return new DateTime(622435068000000000L, DateTimeKind.Utc);
                                }
                                // Fifth block, for ticks from 622435068000000000 up to just under
                                // 624007548000000000. A block of other than ten entries still
                                // works, as long as its guard equals its final return and the
                                // order stays ascending.
                                if (ticks < 624007548000000000L)
                                {
                                        if (ticks < 622537848000000000L) return new DateTime(622537848000000000L, DateTimeKind.Utc);
                                        if (ticks < 622743516000000000L) return new DateTime(622743516000000000L, DateTimeKind.Utc);
                                        if (ticks < 622852344000000000L) return new DateTime(622852344000000000L, DateTimeKind.Utc);
                                        if (ticks < 623064060000000000L) return new DateTime(623064060000000000L, DateTimeKind.Utc);
                                        if (ticks < 623166876000000000L) return new DateTime(623166876000000000L, DateTimeKind.Utc);
                                        if (ticks < 623378556000000000L) return new DateTime(623378556000000000L, DateTimeKind.Utc);
                                        if (ticks < 623481372000000000L) return new DateTime(623481372000000000L, DateTimeKind.Utc);
                                        if (ticks < 623687004000000000L) return new DateTime(623687004000000000L, DateTimeKind.Utc);
                                        if (ticks < 623795868000000000L) return new DateTime(623795868000000000L, DateTimeKind.Utc);
                                        return new DateTime(624007548000000000L, DateTimeKind.Utc);
                                }
                                // Sixth block, for ticks from 624007548000000000 up to just under
                                // 625531716000000000.
                                if (ticks < 625531716000000000L)
                                {
                                        if (ticks < 624116412000000000L) return new DateTime(624116412000000000L, DateTimeKind.Utc);
                                        if (ticks < 624322044000000000L) return new DateTime(624322044000000000L, DateTimeKind.Utc);
                                        if (ticks < 624430908000000000L) return new DateTime(624430908000000000L, DateTimeKind.Utc);
                                        if (ticks < 624594276000000000L) return new DateTime(624594276000000000L, DateTimeKind.Utc);
                                        if (ticks < 624745476000000000L) return new DateTime(624745476000000000L, DateTimeKind.Utc);
                                        if (ticks < 624902724000000000L) return new DateTime(624902724000000000L, DateTimeKind.Utc);
                                        if (ticks < 625059972000000000L) return new DateTime(625059972000000000L, DateTimeKind.Utc);
                                        if (ticks < 625217220000000000L) return new DateTime(625217220000000000L, DateTimeKind.Utc);
                                        if (ticks < 625374468000000000L) return new DateTime(625374468000000000L, DateTimeKind.Utc);
                                        return new DateTime(625531716000000000L, DateTimeKind.Utc);
                                }
                                // Seventh block, for ticks from 625531716000000000 up to just
                                // under 627110244000000000.
                                if (ticks < 627110244000000000L)
                                {
                                        if (ticks < 625688964000000000L) return new DateTime(625688964000000000L, DateTimeKind.Utc);
                                        if (ticks < 625846212000000000L) return new DateTime(625846212000000000L, DateTimeKind.Utc);
                                        if (ticks < 626009508000000000L) return new DateTime(626009508000000000L, DateTimeKind.Utc);
                                        if (ticks < 626166756000000000L) return new DateTime(626166756000000000L, DateTimeKind.Utc);
                                        if (ticks < 626324004000000000L) return new DateTime(626324004000000000L, DateTimeKind.Utc);
                                        if (ticks < 626481252000000000L) return new DateTime(626481252000000000L, DateTimeKind.Utc);
                                        if (ticks < 626638500000000000L) return new DateTime(626638500000000000L, DateTimeKind.Utc);
                                        if (ticks < 626795748000000000L) return new DateTime(626795748000000000L, DateTimeKind.Utc);
                                        if (ticks < 626952996000000000L) return new DateTime(626952996000000000L, DateTimeKind.Utc);
                                        return new DateTime(627110244000000000L, DateTimeKind.Utc);
                                }
                                // Eighth block, for ticks from 627110244000000000 up to just under
                                // 628688772000000000.
                                if (ticks < 628688772000000000L)
                                {
                                        if (ticks < 627267492000000000L) return new DateTime(627267492000000000L, DateTimeKind.Utc);
                                        if (ticks < 627424740000000000L) return new DateTime(627424740000000000L, DateTimeKind.Utc);
                                        if (ticks < 627581988000000000L) return new DateTime(627581988000000000L, DateTimeKind.Utc);
                                        if (ticks < 627739236000000000L) return new DateTime(627739236000000000L, DateTimeKind.Utc);
                                        if (ticks < 627902532000000000L) return new DateTime(627902532000000000L, DateTimeKind.Utc);
                                        if (ticks < 628059780000000000L) return new DateTime(628059780000000000L, DateTimeKind.Utc);
                                        if (ticks < 628217028000000000L) return new DateTime(628217028000000000L, DateTimeKind.Utc);
                                        if (ticks < 628374276000000000L) return new DateTime(628374276000000000L, DateTimeKind.Utc);
                                        if (ticks < 628531524000000000L) return new DateTime(628531524000000000L, DateTimeKind.Utc);
                                        return new DateTime(628688772000000000L, DateTimeKind.Utc);
                                }
                                // Ninth block, for ticks from 628688772000000000 up to just under
                                // 630267300000000000. It is the last guarded block of the lower
                                // half.
                                if (ticks < 630267300000000000L)
                                {
                                        if (ticks < 628846020000000000L) return new DateTime(628846020000000000L, DateTimeKind.Utc);
                                        if (ticks < 629003268000000000L) return new DateTime(629003268000000000L, DateTimeKind.Utc);
                                        if (ticks < 629160516000000000L) return new DateTime(629160516000000000L, DateTimeKind.Utc);
                                        if (ticks < 629317764000000000L) return new DateTime(629317764000000000L, DateTimeKind.Utc);
                                        if (ticks < 629475012000000000L) return new DateTime(629475012000000000L, DateTimeKind.Utc);
                                        if (ticks < 629638308000000000L) return new DateTime(629638308000000000L, DateTimeKind.Utc);
                                        if (ticks < 629819748000000000L) return new DateTime(629819748000000000L, DateTimeKind.Utc);
                                        if (ticks < 629952804000000000L) return new DateTime(629952804000000000L, DateTimeKind.Utc);
                                        if (ticks < 630134244000000000L) return new DateTime(630134244000000000L, DateTimeKind.Utc);
                                        return new DateTime(630267300000000000L, DateTimeKind.Utc);
                                }
                                // The tenth block of the lower half has no guard of its own. It is
                                // reached only when ticks are at least 630267300000000000, and the
                                // outer bound already caps them below 631845828000000000.
                                if (ticks < 630448740000000000L) return new DateTime(630448740000000000L, DateTimeKind.Utc);
                                if (ticks < 630581796000000000L) return new DateTime(630581796000000000L, DateTimeKind.Utc);
                                if (ticks < 630769284000000000L) return new DateTime(630769284000000000L, DateTimeKind.Utc);
                                if (ticks < 630896292000000000L) return new DateTime(630896292000000000L, DateTimeKind.Utc);
                                if (ticks < 631083780000000000L) return new DateTime(631083780000000000L, DateTimeKind.Utc);
                                if (ticks < 631210788000000000L) return new DateTime(631210788000000000L, DateTimeKind.Utc);
                                if (ticks < 631398276000000000L) return new DateTime(631398276000000000L, DateTimeKind.Utc);
                                if (ticks < 631531332000000000L) return new DateTime(631531332000000000L, DateTimeKind.Utc);
                                if (ticks < 631712772000000000L) return new DateTime(631712772000000000L, DateTimeKind.Utc);
                                // Last entry of the lower half. It equals the outer split bound,
                                // so the two halves neither overlap nor leave a gap.
                                return new DateTime(631845828000000000L, DateTimeKind.Utc);
                        }
                        // Upper half: seventy entries in seven blocks, searched with one level
                        // fewer than the lower half. Example: ticks exactly 631845828000000000
                        // fails the outer bound and passes this one, and is answered by
                        // 632027268000000000.
                        if (ticks < 633424356000000000L)
                        {
                                if (ticks < 632027268000000000L) return new DateTime(632027268000000000L, DateTimeKind.Utc);
                                if (ticks < 632160324000000000L) return new DateTime(632160324000000000L, DateTimeKind.Utc);
                                if (ticks < 632347812000000000L) return new DateTime(632347812000000000L, DateTimeKind.Utc);
                                if (ticks < 632474820000000000L) return new DateTime(632474820000000000L, DateTimeKind.Utc);
                                if (ticks < 632662308000000000L) return new DateTime(632662308000000000L, DateTimeKind.Utc);
                                if (ticks < 632789316000000000L) return new DateTime(632789316000000000L, DateTimeKind.Utc);
                                if (ticks < 632976804000000000L) return new DateTime(632976804000000000L, DateTimeKind.Utc);
                                if (ticks < 633103812000000000L) return new DateTime(633103812000000000L, DateTimeKind.Utc);
                                if (ticks < 633291300000000000L) return new DateTime(633291300000000000L, DateTimeKind.Utc);
                                return new DateTime(633424356000000000L, DateTimeKind.Utc);
                        }
                        // Second upper block, for ticks from 633424356000000000 up to just under
                        // 635002884000000000.
                        if (ticks < 635002884000000000L)
                        {
                                if (ticks < 633605796000000000L) return new DateTime(633605796000000000L, DateTimeKind.Utc);
                                if (ticks < 633738852000000000L) return new DateTime(633738852000000000L, DateTimeKind.Utc);
                                if (ticks < 633920292000000000L) return new DateTime(633920292000000000L, DateTimeKind.Utc);
                                if (ticks < 634053348000000000L) return new DateTime(634053348000000000L, DateTimeKind.Utc);
                                if (ticks < 634240836000000000L) return new DateTime(634240836000000000L, DateTimeKind.Utc);
                                if (ticks < 634367844000000000L) return new DateTime(634367844000000000L, DateTimeKind.Utc);
                                if (ticks < 634555332000000000L) return new DateTime(634555332000000000L, DateTimeKind.Utc);
                                if (ticks < 634682340000000000L) return new DateTime(634682340000000000L, DateTimeKind.Utc);
                                if (ticks < 634869828000000000L) return new DateTime(634869828000000000L, DateTimeKind.Utc);
                                return new DateTime(635002884000000000L, DateTimeKind.Utc);
                        }
                        // Third upper block, for ticks from 635002884000000000 up to just under
                        // 636575364000000000.
                        if (ticks < 636575364000000000L)
                        {
                                if (ticks < 635184324000000000L) return new DateTime(635184324000000000L, DateTimeKind.Utc);
                                if (ticks < 635317380000000000L) return new DateTime(635317380000000000L, DateTimeKind.Utc);
                                if (ticks < 635498820000000000L) return new DateTime(635498820000000000L, DateTimeKind.Utc);
                                if (ticks < 635631876000000000L) return new DateTime(635631876000000000L, DateTimeKind.Utc);
                                if (ticks < 635813316000000000L) return new DateTime(635813316000000000L, DateTimeKind.Utc);
                                if (ticks < 635946372000000000L) return new DateTime(635946372000000000L, DateTimeKind.Utc);
                                if (ticks < 636133860000000000L) return new DateTime(636133860000000000L, DateTimeKind.Utc);
                                if (ticks < 636260868000000000L) return new DateTime(636260868000000000L, DateTimeKind.Utc);
                                if (ticks < 636448356000000000L) return new DateTime(636448356000000000L, DateTimeKind.Utc);
                                return new DateTime(636575364000000000L, DateTimeKind.Utc);
                        }
                        // Fourth upper block, for ticks from 636575364000000000 up to just under
                        // 638153892000000000.
                        if (ticks < 638153892000000000L)
                        {
                                if (ticks < 636762852000000000L) return new DateTime(636762852000000000L, DateTimeKind.Utc);
                                if (ticks < 636895908000000000L) return new DateTime(636895908000000000L, DateTimeKind.Utc);
                                if (ticks < 637077348000000000L) return new DateTime(637077348000000000L, DateTimeKind.Utc);
                                if (ticks < 637210404000000000L) return new DateTime(637210404000000000L, DateTimeKind.Utc);
                                if (ticks < 637391844000000000L) return new DateTime(637391844000000000L, DateTimeKind.Utc);
                                if (ticks < 637524900000000000L) return new DateTime(637524900000000000L, DateTimeKind.Utc);
                                if (ticks < 637712388000000000L) return new DateTime(637712388000000000L, DateTimeKind.Utc);
                                if (ticks < 637839396000000000L) return new DateTime(637839396000000000L, DateTimeKind.Utc);
                                if (ticks < 638026884000000000L) return new DateTime(638026884000000000L, DateTimeKind.Utc);
                                return new DateTime(638153892000000000L, DateTimeKind.Utc);
                        }
                        // Fifth upper block, for ticks from 638153892000000000 up to just under
                        // 639732420000000000.
                        if (ticks < 639732420000000000L)
                        {
                                if (ticks < 638341380000000000L) return new DateTime(638341380000000000L, DateTimeKind.Utc);
                                if (ticks < 638474436000000000L) return new DateTime(638474436000000000L, DateTimeKind.Utc);
                                if (ticks < 638655876000000000L) return new DateTime(638655876000000000L, DateTimeKind.Utc);
                                if (ticks < 638788932000000000L) return new DateTime(638788932000000000L, DateTimeKind.Utc);
                                if (ticks < 638970372000000000L) return new DateTime(638970372000000000L, DateTimeKind.Utc);
                                if (ticks < 639103428000000000L) return new DateTime(639103428000000000L, DateTimeKind.Utc);
                                if (ticks < 639284868000000000L) return new DateTime(639284868000000000L, DateTimeKind.Utc);
                                if (ticks < 639417924000000000L) return new DateTime(639417924000000000L, DateTimeKind.Utc);
                                if (ticks < 639605412000000000L) return new DateTime(639605412000000000L, DateTimeKind.Utc);
                                return new DateTime(639732420000000000L, DateTimeKind.Utc);
                        }
                        // Example: ticks 640000000000000000 fails every upper-half bound before
                        // this one and is not below 639919908000000000. It is below
                        // 640046916000000000, so that entry is returned.
                        if (ticks < 641310948000000000L)
                        {
                                if (ticks < 639919908000000000L) return new DateTime(639919908000000000L, DateTimeKind.Utc);
                                if (ticks < 640046916000000000L) return new DateTime(640046916000000000L, DateTimeKind.Utc);
                                if (ticks < 640234404000000000L) return new DateTime(640234404000000000L, DateTimeKind.Utc);
                                if (ticks < 640367460000000000L) return new DateTime(640367460000000000L, DateTimeKind.Utc);
                                if (ticks < 640548900000000000L) return new DateTime(640548900000000000L, DateTimeKind.Utc);
                                if (ticks < 640681956000000000L) return new DateTime(640681956000000000L, DateTimeKind.Utc);
                                if (ticks < 640863396000000000L) return new DateTime(640863396000000000L, DateTimeKind.Utc);
                                if (ticks < 640996452000000000L) return new DateTime(640996452000000000L, DateTimeKind.Utc);
                                if (ticks < 641183940000000000L) return new DateTime(641183940000000000L, DateTimeKind.Utc);
                                return new DateTime(641310948000000000L, DateTimeKind.Utc);
                        }
                        // Final block, unguarded. It is reached for every tick count at or above
                        // 641310948000000000.
                        if (ticks < 641498436000000000L) return new DateTime(641498436000000000L, DateTimeKind.Utc);
                        if (ticks < 641625444000000000L) return new DateTime(641625444000000000L, DateTimeKind.Utc);
                        if (ticks < 641812932000000000L) return new DateTime(641812932000000000L, DateTimeKind.Utc);
                        if (ticks < 641939940000000000L) return new DateTime(641939940000000000L, DateTimeKind.Utc);
                        if (ticks < 642127428000000000L) return new DateTime(642127428000000000L, DateTimeKind.Utc);
                        if (ticks < 642260484000000000L) return new DateTime(642260484000000000L, DateTimeKind.Utc);
                        if (ticks < 642441924000000000L) return new DateTime(642441924000000000L, DateTimeKind.Utc);
                        if (ticks < 642574980000000000L) return new DateTime(642574980000000000L, DateTimeKind.Utc);
                        if (ticks < 642756420000000000L) return new DateTime(642756420000000000L, DateTimeKind.Utc);
                        // Any tick count of 642756420000000000 or more falls through to this fixed
                        // last entry. Every input from there on, however large, receives this same
                        // value.
                        return new DateTime(642815100000000000L, DateTimeKind.Utc);

                        #endregion
                }

                /// <summary>
                /// Returns the threshold list built by InitializeUtcThresholds, creating it on
                /// first use with double-checked locking so that concurrent first callers share one
                /// instance.
                /// </summary>
                IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
                {
                        // Fast path: once the field is set, callers read it without taking the
                        // lock.
                        if (_utcThresholds == null)
                        {
                                // _utcThresholds and _lockUtcObj are shared by all callers on this
                                // instance. The lock serialises only the build, not later reads.
                                lock (_lockUtcObj)
                                {
                                        // Second check inside the lock: a thread that waited while
                                        // another built the list finds it set and does not build
                                        // again.
                                        if (_utcThresholds == null)
                                        {
					        // If InitializeUtcThresholds returns null, the field stays null, and
					        // the next call enters the lock and builds again.
					        _utcThresholds = InitializeUtcThresholds();
                                        }
                                }
                        }

                    // Every caller after the first non-null build receives the same list object,
                    // not a copy.
                    return _utcThresholds;
                }

        }
}
