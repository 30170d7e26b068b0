/*
 * Converts a UTC instant to local wall-clock time for one zone. It compares the input's tick count
 * with a fixed, strictly ascending list of boundary instants and adds the offset that belongs to
 * the range the input falls in. The boundaries are searched as a nested if/else tree: one split
 * near the middle, then coarse ranges, then inner chains of up to ten leaf ranges. As a result,
 * any input is settled in at most nineteen comparisons instead of a scan of the whole list. The
 * two properties return constant literals, and UtcToLocal computes from its argument alone and
 * writes no fields, so calls can run concurrently. Most offsets are one or two whole hours; the
 * oldest ranges add one hour twenty-four minutes, and one range adds three hours.
 */
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Converter for the "Europe/Warsaw" Time Zone.
    /// </summary>
    internal sealed partial class Converter173 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private TimeZoneThresholdInfo _infoObj;

        /// <inheritdoc/>
        public string TimeZoneId
        {
            // Returns the same string literal on every call. Callers comparing ids must match the
            // text exactly, because it is a string and not a number.
            get
            {
                return "173";
            }
        }

        /// <inheritdoc/>
        public string TimeZoneName
        {
            // A fixed literal, like TimeZoneId. Nothing in this class ties it to the offsets in
            // UtcToLocal, so editing one never changes the other.
            get
            {
                return "Europe/Warsaw";
            }
        }

        /// <inheritdoc/>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the tick count is read and utc.Kind is ignored, so a Local or Unspecified value
            // is converted exactly as if its ticks were UTC. DateTime ticks are 100-nanosecond
            // units, so 36000000000 ticks is one hour (3600 s × 10,000,000), 72000000000 is two
            // hours, 108000000000 is three hours and 50400000000 is 5040 s. Every result is built
            // with DateTimeKind.Unspecified, so it carries no UTC or Local marker.
            long ticks = utc.Ticks;
            // The top split of the search tree. Every comparison below is strict, so an input
            // equal to a boundary belongs to the range above it. For example, ticks =
            // 632027268000000000 skips this branch, passes ticks < 633605796000000000 and ticks <
            // 632160324000000000, and returns ticks + 36000000000, one hour ahead.
            if (ticks < 632027268000000000L)
            {
                // The first coarse range, holding the oldest inputs. Its inner chain is the only
                // place where offsets other than one or two hours occur.
                if (ticks < 605484288000000000L)
                {
                    // The lower end is open: every tick count below this boundary, down to 0
                    // (DateTime.MinValue), takes this first offset. For ticks = 0 the result is
                    // 50400000000 ticks, which is midnight of 0001-01-01 plus 1 h 24 min.
                    if (ticks < 592954509600000000L)
                    {
                        // 50400000000 ticks = 5040 s = 1 h 24 min, the only offset in the table
                        // that is not a whole number of hours.
                        return new DateTime(ticks + 50400000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 604185645600000000L)
                    {
                        // This range uses the same 1 h 24 min as the range below, so inputs on
                        // either side of 592954509600000000 convert the same way. That boundary
                        // splits the range without changing any result.
                        return new DateTime(ticks + 50400000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 604418904000000000L)
                    {
                        // From here on, the offset steps between +1 h and +2 h, with one +3 h
                        // range. Each boundary is the UTC tick count at which the next leaf's
                        // offset starts to apply.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 604551132000000000L)
                    {
                        // A rise from +1 h to +2 h at 604418904000000000 opens a one-hour gap in
                        // the output. The input one tick before the boundary yields boundary − 1 +
                        // 36000000000, while the boundary itself yields boundary + 72000000000, so
                        // no input ever maps to the local hour in between.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 604721412000000000L)
                    {
                        // A drop from +2 h back to +1 h at 604551132000000000 does the opposite:
                        // the hour of local times just before boundary + 72000000000 is produced
                        // twice, once by the hour of input before the boundary and once by the
                        // hour after it.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 604854468000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 605035908000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 605168964000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 605351232000000000L)
                    {
                        // This range returns +2 h like the range below it, so crossing
                        // 605168964000000000 does not change the result.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // 108000000000 ticks = 3 h, the largest offset in the table, used only for
                        // [605351232000000000, 605484288000000000). At the upper bound the next
                        // block starts at +2 h, so the last local hour produced here is produced
                        // again by the first hour of input above the bound. The returned DateTime
                        // cannot tell those two apart.
                        return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 613729368000000000L)
                {
                    // The second coarse range. Each coarse block narrows to at most ten leaf
                    // ranges, so reaching any leaf costs the top split, up to nine coarse tests
                    // and up to nine inner tests.
                    if (ticks < 606338712000000000L)
                    {
                        // This leaf continues at +2 h, so the step at 605484288000000000 is only
                        // from 3 h down to 2 h.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612038628000000000L)
                    {
                        // The range for this leaf, [606338712000000000, 612038628000000000), is
                        // long: 5699916000000000 ticks, about 18 years, all at +1 h.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612783396000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 612910404000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613073700000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613230948000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613387224000000000L)
                    {
                        // This leaf adds +2 h, as does the next leaf, so 613387224000000000
                        // separates two ranges that return identical results.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613389888000000000L)
                    {
                        // This range spans only 2664000000000 ticks (266,400 s, about three days)
                        // and adds the same +2 h as the range before it.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 613568700000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The last leaf of this block. Its upper bound is the block's own limit,
                        // 613729368000000000, which is tested one level up rather than here.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 617487840000000000L)
                {
                    // Boundaries stay strictly ascending both across blocks and within each chain.
                    // A new boundary has to go into the block whose range covers it, in order, and
                    // the enclosing coarse bound may need to move with it. Otherwise inputs near
                    // the new boundary fall into the wrong leaf.
                    if (ticks < 613871100000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614023236000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614203812000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614336868000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614506212000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614651364000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614814660000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 614965860000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 617385024000000000L)
                    {
                        // Another long +1 h stretch: 617385024000000000 − 614965860000000000 =
                        // 2419164000000000 ticks = 241,916,400 s, about 7.7 years.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // +2 h resumes after the long +1 h stretch. This is the last leaf before
                        // the coarse bound 617487840000000000.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 619066368000000000L)
                {
                    // Leaves in this block alternate between +1 h and +2 h with no repeated
                    // offsets, so every inner boundary here is a real step in the result.
                    if (ticks < 617645088000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 617802336000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618014016000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618122880000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618280128000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618437376000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618643008000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618751872000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 618957504000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The last +2 h leaf of the block. The next block's first leaf takes over
                        // at 619066368000000000 with +1 h.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 624273696000000000L)
                {
                    // This block contains the longest +1 h range in the table and one boundary
                    // that leaves the result unchanged.
                    if (ticks < 619272000000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 619380864000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 619592544000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 619695360000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623565180000000000L)
                    {
                        // This range runs from 619695360000000000 to 623565180000000000:
                        // 3869820000000000 ticks, about 12.3 years at +1 h.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623644704000000000L)
                    {
                        // This leaf adds +1 h, the same as the leaf before it, so an input exactly
                        // at 623565180000000000 gets the same offset as the input one tick
                        // earlier.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623795904000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 623959200000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624116448000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The last leaf of this block returns +1 h. The next block's first leaf,
                        // at +2 h, starts at 624273696000000000.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 625846176000000000L)
                {
                    // From this block on, steps come at close to half-year spacing. For example,
                    // 624430944000000000 − 624273696000000000 = 157248000000000 ticks = 15,724,800
                    // s = 182 days.
                    if (ticks < 624430944000000000L)
                    {
                        // At +2 h, this leaf covers [624273696000000000, 624430944000000000).
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624594240000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624745440000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 624902688000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625059936000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625217184000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625374432000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625531680000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 625688928000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The last leaf of the block, at +1 h, runs up to the coarse bound
                        // 625846176000000000.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 627267492000000000L)
                {
                    // Inside this block, the pattern breaks once: two consecutive +1 h leaves meet
                    // at 627035868000000000.
                    if (ticks < 626009472000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626166720000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626323968000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626481216000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626638464000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626795712000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 626952960000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627035868000000000L)
                    {
                        // This leaf adds +1 h, and so does the next one.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627110244000000000L)
                    {
                        // This range adds the same +1 h as the range before it, so an input
                        // exactly at 627035868000000000 converts the same as one just below it.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // +2 h starts at 627110244000000000 and runs up to this block's bound,
                        // 627267492000000000.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 628846020000000000L)
                {
                    // Strict alternation resumes here: ten leaves, each switching between +1 h and
                    // +2 h.
                    if (ticks < 627424740000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627581988000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627739236000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 627902532000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628059780000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628217028000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628374276000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628531524000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 628688772000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The last +2 h leaf of the block, bounded above by 628846020000000000.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 630448740000000000L)
                {
                    // This is the final nested block of the lower half. Reaching its deepest leaf
                    // costs nineteen comparisons, the worst case in the method.
                    if (ticks < 629003268000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629160516000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629317764000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629475012000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629638308000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629819748000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 629952804000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630134244000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 630267300000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // This leaf covers [630267300000000000, 630448740000000000) at +2 h.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 630581796000000000L)
                {
                    // From here to 632027268000000000, the leaves sit directly in the outer chain
                    // instead of in a nested block. Reaching the first one takes the top split,
                    // nine failed coarse tests and this one.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630769284000000000L)
                {
                    // At +2 h, this leaf covers [630581796000000000, 630769284000000000).
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 630896292000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631083780000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631210788000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631398276000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631531332000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631712772000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 631845828000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // The final leaf of the lower half: [631845828000000000, 632027268000000000)
                    // at +2 h. At 632027268000000000 the upper half starts with +1 h, which
                    // repeats one local hour.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else
            {
                // The upper half mirrors the lower one: six nested blocks of ten leaves, then a
                // flat tail of nine leaves.
                if (ticks < 633605796000000000L)
                {
                    if (ticks < 632160324000000000L)
                    {
                        // Ranges in this half have a regular shape. This +1 h range spans
                        // 133056000000000 ticks (154 days), and the next +2 h range spans
                        // 187488000000000 ticks (217 days).
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632347812000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632474820000000000L)
                    {
                        // Two distinct inputs can return the same value here. Input
                        // 632347812000000000 − 36000000000 falls in the +2 h leaf above and gives
                        // 632347812000000000 + 36000000000, and input 632347812000000000 with +1 h
                        // gives the same.
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632662308000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632789316000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 632976804000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 633103812000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 633291300000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 633424356000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 635184324000000000L)
                {
                    // The block for [633605796000000000, 635184324000000000) follows the same
                    // alternation.
                    if (ticks < 633738852000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 633920292000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634053348000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634240836000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634367844000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634555332000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634682340000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 634869828000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635002884000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The last leaf of the block at +2 h, bounded above by 635184324000000000.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 636762852000000000L)
                {
                    // Same layout as the blocks before: ten alternating leaves ending on +2 h.
                    if (ticks < 635317380000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635498820000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635631876000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635813316000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 635946372000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 636133860000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 636260868000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 636448356000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 636575364000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // At +2 h up to 636762852000000000, where the next block starts at +1 h.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 638341380000000000L)
                {
                    // Same layout as the blocks before: ten alternating leaves.
                    if (ticks < 636895908000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637077348000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637210404000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637391844000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637524900000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637712388000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 637839396000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638026884000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638153892000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // The last +2 h leaf before the coarse bound 638341380000000000.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 639919908000000000L)
                {
                    // Same alternating layout, bounded above by 639919908000000000.
                    if (ticks < 638474436000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638655876000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638788932000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 638970372000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 639103428000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 639284868000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 639417924000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 639605412000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 639732420000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // At +2 h up to 639919908000000000.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 641498436000000000L)
                {
                    // The last nested block of the upper half, bounded above by
                    // 641498436000000000.
                    if (ticks < 640046916000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640234404000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640367460000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640548900000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640681956000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640863396000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 640996452000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 641183940000000000L)
                    {
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (ticks < 641310948000000000L)
                    {
                        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // At +2 h up to 641498436000000000, where the flat tail takes over.
                        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (ticks < 641625444000000000L)
                {
                    // Flat tail leaves, arranged like the lower half's flat tail. Each one is
                    // tested directly in the outer chain.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641812932000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 641939940000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642127428000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642260484000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642441924000000000L)
                {
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642574980000000000L)
                {
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
                else if (ticks < 642756420000000000L)
                {
                    // The last bounded leaf: [642574980000000000, 642756420000000000) at +2 h.
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // The upper end is open: every input at or after 642756420000000000 gets +1 h.
                    // For inputs within one hour of DateTime.MaxValue (3155378975999999999 ticks),
                    // the sum exceeds the largest tick count DateTime accepts, and the constructor
                    // throws ArgumentOutOfRangeException instead of returning a value.
                    return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
                }
            }
        }
    }
}
