/*
 * Converts instants between UTC and one zone's wall-clock time using hard-coded tick boundaries,
 * and also exposes the same history as two lists of thresholds. UtcToLocal and GetNextDSTChange
 * search one sorted table of UTC tick boundaries, where each boundary ends a period shifted by
 * 8008, 7200 or 10800 seconds. LocalToUtc searches a matching table moved into local time, with
 * extra boundaries around each repeated hour. GetNextDSTChange first sends any non-UTC input
 * through LocalToUtc. The UTC list, the local list and the ThresholdInfo object are each built on
 * first request under their own lock, then kept in instance fields for later calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Implements both the conversion interface and the threshold-provider interface for one zone.
    /// The branch constants in the conversion methods and the entries in the two threshold lists
    /// describe the same boundaries, so a change to one must be copied to the other. A UTC
    /// threshold in seconds equals the matching tick constant divided by 10,000,000, minus
    /// 58,064,688,000. For example, 623021688000000000 gives 62302168800, and subtracting
    /// 58064688000 leaves 4237480800, the second UTC entry. Instances hold no conversion state; the
    /// only per-instance data are the three lazily cached fields at the end.
    /// </summary>
    internal sealed class Converter129 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// A fixed identifier string returned on every read. It is not derived from the name below,
        /// and nothing in this class looks it up or compares against it.
        /// </summary>
        public string TimeZoneId
        {
            get { return "129"; }
        }

        /// <summary>
        /// The zone name in IANA form. Like the identifier it is a constant, so every instance
        /// reports the same pair.
        /// </summary>
        public string TimeZoneName
        {
            get { return "Asia/Nicosia"; }
        }

        #region UTC/Local Conversions

        /// <summary>
        /// An explicit interface implementation, so it can be called only through an ITimeConverter
        /// reference. The input's Kind is never checked; every value is read as UTC ticks. The
        /// result is marked DateTimeKind.Unspecified and equals the input plus one of three fixed
        /// shifts: 80080000000 ticks (8008 s), 72000000000 ticks (7200 s, two hours) or
        /// 108000000000 ticks (10800 s, three hours). Each constant tested below is the first UTC
        /// tick of the next period, so a tick exactly equal to a constant already gets the later
        /// shift.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Working on raw ticks keeps every test a single long comparison. Building the result
            // from ticks also means the input's Kind is not carried over.
            long ticks = utc.Ticks;

            // The outer tests split the sorted boundary table into consecutive blocks of roughly
            // ten boundaries, and each inner chain then scans one block in order. An input
            // therefore passes a handful of outer tests and a handful of inner ones, instead of
            // walking the whole table. Each outer limit is itself a boundary, so every value in
            // this first block is below 624273624000000000, and the block's closing return covers
            // its last period.
            if (ticks < 624273624000000000L)
            {
                // Values before the first boundary get the 8008-second shift, the same 8008
                // carried by the first UTC threshold entry. DateTime.MinValue (ticks 0) comes out
                // as 80080000000 ticks.
                if (ticks < 606166767920000000L)
                    return new DateTime(ticks + 80080000000L, DateTimeKind.Unspecified);
                // From the first boundary up to 623021688000000000 the shift is two hours. This
                // period and the one before it each match one entry in InitializeUtcThresholds,
                // whose value is the branch's upper tick bound converted to seconds.
                if (ticks < 623021688000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                // The first three-hour period. Worked case: 623100000000000000 fails the two tests
                // above, passes this one and returns 623100108000000000. From here to the end of
                // the table the shifts alternate between two and three hours, because each
                // boundary ends one kind of period and starts the other.
                if (ticks < 623178900000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 623365560000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 623494260000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 623644632000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 623795796000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 623959128000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 624117204000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                // Reached only for 624117204000000000 <= ticks < 624273624000000000, the block's
                // last period. The outer test has already bounded the value from above, so no
                // further comparison is needed here.
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            // The second block. It starts at the previous outer limit 624273624000000000, so no
            // value is tested in two blocks. Its first period is three hours, continuing the
            // alternation from the two-hour period that closed the previous block.
            if (ticks < 625846104000000000L)
            {
                if (ticks < 624430836000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 624594168000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 624745332000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 624902616000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 625059828000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 625217112000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 625374324000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 625531608000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 625688820000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                // Covers 625688820000000000 up to the outer limit 625846104000000000 with two
                // hours. The next block therefore opens with a three-hour branch.
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            // The third block. Every constant in it also appears in GetNextDSTChange, which
            // returns it as the next change. Editing a boundary here without editing it there
            // would make the two methods disagree about where periods start.
            if (ticks < 627424632000000000L)
            {
                if (ticks < 626009364000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 626166648000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 626323860000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 626481144000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 626638356000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 626795640000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 626952852000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 627110136000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 627267348000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            // The fourth block, with the same layout: inner tests in ascending order, each
            // constant being the exclusive end of the period its return covers, and a closing
            // return for the last period.
            if (ticks < 629003160000000000L)
            {
                if (ticks < 627581844000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 627739128000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 627902388000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 628059672000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 628216884000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 628374168000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 628531380000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 628688664000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 628845876000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                // Two-hour period from 628845876000000000 to 629003160000000000. This outer limit
                // reappears unchanged as a block edge in GetNextDSTChange; the later blocks there
                // are grouped differently.
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            }
            // The fifth block. It holds one period fewer than its neighbours and ends on a
            // three-hour shift, so the next block opens with two hours. What matters is that the
            // shifts keep alternating across block edges; block size only affects how many
            // comparisons an input needs.
            if (ticks < 630448740000000000L)
            {
                if (ticks < 629160372000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 629317656000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 629474868000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 629638200000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 629795412000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 629952696000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 630109908000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 630267192000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                // Covers 630267192000000000 <= ticks < 630448740000000000. InitializeUtcThresholds
                // has two three-hour entries in a row in this range (4975506000 and 4980186000).
                // This table has no boundary for the first of them; a split there would return the
                // same three-hour shift on both sides.
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
            // The sixth block, opening with two hours after the three-hour period that closed the
            // fifth.
            if (ticks < 632027268000000000L)
            {
                if (ticks < 630581796000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 630769284000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 630896292000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 631083780000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 631210788000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 631398276000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 631531332000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 631712772000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 631845828000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                // Covers 631845828000000000 up to 632027268000000000 with three hours. The next
                // block therefore starts with a two-hour branch.
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
            // The seventh block. Example at an exact edge: 633605796000000000 fails this outer
            // test and moves on to the next block, where its first inner test sends it to the
            // two-hour branch. This shows that each boundary belongs to the period it starts.
            if (ticks < 633605796000000000L)
            {
                if (ticks < 632160324000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 632347812000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 632474820000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 632662308000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 632789316000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 632976804000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 633103812000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 633291300000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 633424356000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
            // The eighth block. Blocks only speed up the search, so moving boundaries between
            // blocks changes no result, as long as each outer limit equals the end of its last
            // inner period.
            if (ticks < 635184324000000000L)
            {
                if (ticks < 633738852000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 633920292000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 634053348000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 634240836000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 634367844000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 634555332000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 634682340000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 634869828000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 635002884000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
            // The ninth block. An input here always gets exactly one answer because UTC instants
            // never repeat; repeated local hours matter only in LocalToUtc.
            if (ticks < 636762852000000000L)
            {
                if (ticks < 635317380000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 635498820000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 635631876000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 635813316000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 635946372000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 636133860000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 636260868000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 636448356000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 636575364000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
            // The tenth block, ending at 638341380000000000 with a three-hour period.
            if (ticks < 638341380000000000L)
            {
                if (ticks < 636895908000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 637077348000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 637210404000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 637391844000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 637524900000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 637712388000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 637839396000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 638026884000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 638153892000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
            // The eleventh block. 638474436000000000 ends its first two-hour period; the matching
            // local boundary in LocalToUtc is 638474544000000000, three hours later.
            if (ticks < 639919908000000000L)
            {
                if (ticks < 638474436000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 638655876000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 638788932000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 638970372000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 639103428000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 639284868000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 639417924000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 639605412000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 639732420000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
            // The last guarded block. After it the search falls through to a flat chain with no
            // outer guard.
            if (ticks < 641498436000000000L)
            {
                if (ticks < 640046916000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 640234404000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 640367460000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 640548900000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 640681956000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 640863396000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 640996452000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                if (ticks < 641183940000000000L)
                    return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
                if (ticks < 641310948000000000L)
                    return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            }
            // The tail chain for values at or above 641498436000000000. There is no further outer
            // test, so the latest inputs run through these comparisons one after another.
            if (ticks < 641625444000000000L)
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            if (ticks < 641812932000000000L)
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            if (ticks < 641939940000000000L)
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            if (ticks < 642127428000000000L)
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            if (ticks < 642260484000000000L)
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            if (ticks < 642441924000000000L)
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            if (ticks < 642574980000000000L)
                return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
            // Three-hour period ending at 642756420000000000, the last real boundary in the table;
            // its tick form in seconds is the last three-hour UTC threshold entry, 6210954000.
            if (ticks < 642756420000000000L)
                return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
            // Every value at or after the last boundary, up to DateTime.MaxValue, gets the
            // two-hour shift; the table lists no later change. An input within two hours of
            // DateTime.MaxValue makes the DateTime constructor throw ArgumentOutOfRangeException,
            // because the sum goes past the largest allowed tick count.
            return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Reverse conversion over a local-time table. The input's Kind is ignored and every value
        /// is read as this zone's wall-clock ticks; the result is marked DateTimeKind.Utc. Where
        /// the shift moves from two to three hours at UTC tick B, the local boundary is B + 3 h.
        /// Where it moves from three to two hours, local times from B + 2 h to B + 3 h occur twice,
        /// and the table has boundaries at both ends of that hour.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Raw ticks again, so the Kind of the input has no effect on which branch is taken.
            long ticks = local.Ticks;

            // One top-level split at 633291372000000000 divides the table into two halves, each
            // searched in blocks like UtcToLocal. The split value is the UTC boundary
            // 633291300000000000 plus two hours, the point where a repeated local hour begins.
            if (ticks < 633291372000000000L)
            {
                // First block of the first half, covering local values below 623795904000000000.
                if (ticks < 623795904000000000L)
                {
                    // Before the first local boundary, 606166839920000000 (the UTC boundary
                    // 606166767920000000 plus two hours), the 8008-second shift is removed.
                    // Math.Max clamps the result at tick 0. Any local value under 80080000000
                    // would otherwise give negative ticks, which the DateTime constructor rejects,
                    // so all such inputs return DateTime.MinValue as UTC.
                    if (ticks < 606166839920000000L)
                        return new DateTime(Math.Max(ticks - 80080000000L, 0L), DateTimeKind.Utc);
                    // Two-hour span up to 623021796000000000, the UTC boundary 623021688000000000
                    // plus three hours. UtcToLocal never produces the local hour starting at
                    // 623021760000000000, yet such values are still treated as two hours. Example:
                    // 623021778000000000 becomes 623021706000000000, which UtcToLocal turns back
                    // into 623021814000000000, one hour after the input.
                    if (ticks < 623021796000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    // Three-hour span ending at 623178972000000000. That is the UTC boundary
                    // 623178900000000000 plus two hours, where the shift drops back to two hours.
                    if (ticks < 623178972000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    // The repeated hour: local values from 623178972000000000 to
                    // 623179008000000000 occur once under each shift. This separate test still
                    // subtracts three hours, so the earlier UTC instant is chosen. Example:
                    // 623178990000000000 returns 623178882000000000; subtracting two hours instead
                    // would give 623178918000000000, which UtcToLocal maps to the same local
                    // value.
                    if (ticks < 623179008000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    // Back to two hours until 623365668000000000, which is UTC 623365560000000000
                    // plus three hours, again with a skipped hour just before it.
                    if (ticks < 623365668000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 623494332000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 623494368000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 623644740000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    // Reached for 623644740000000000 <= ticks < 623795904000000000. That is a
                    // three-hour period followed by its repeated hour, both handled by this one
                    // return. The outer bound is the UTC boundary 623795796000000000 plus three
                    // hours, so the next block starts on two hours.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                // Second block of the first half. Its first branch starts right after a repeated
                // hour, at 623795904000000000.
                if (ticks < 624902724000000000L)
                {
                    if (ticks < 623959236000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    // A three-hour period and then its repeated hour, 624117276000000000 to
                    // 624117312000000000. Both subtract three hours, so the split does not change
                    // the result but keeps each local boundary visible in the table.
                    if (ticks < 624117276000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 624117312000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 624273732000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 624430908000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 624430944000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 624594276000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 624745404000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 624745440000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    // Two-hour span from 624745440000000000 up to 624902724000000000. The outer
                    // bound is the UTC boundary 624902616000000000 plus three hours, so it
                    // includes the skipped hour, like the branch for 623021796000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                // Third block. Its edge 626009436000000000 is a three-hour period's local end (UTC
                // 626009364000000000 plus two hours). The repeated hour that follows is handled by
                // the next block's first test.
                if (ticks < 626009436000000000L)
                {
                    if (ticks < 625059900000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 625059936000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 625217220000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 625374396000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 625374432000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 625531716000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 625688892000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 625688928000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 625846212000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    // Covers 625846212000000000 up to 626009436000000000 with three hours. The
                    // repeated hour after it belongs to the next block.
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                // Fourth block. It must begin with the repeated hour left open by the third block,
                // so its first test still subtracts three hours.
                if (ticks < 626952960000000000L)
                {
                    // Ends the repeated hour at 626009472000000000, the UTC boundary plus three
                    // hours. Values here fall in the overlap and resolve to the earlier instant.
                    if (ticks < 626009472000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 626166756000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 626323932000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 626323968000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 626481252000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 626638428000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 626638464000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 626795748000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                // Fifth block, for local values up to 628059780000000000, which is UTC
                // 628059672000000000 plus three hours, the end of a skipped hour.
                if (ticks < 628059780000000000L)
                {
                    if (ticks < 627110244000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 627267420000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 627267456000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 627424740000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 627581916000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 627581952000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 627739236000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 627902460000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 627902496000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                // Sixth block. Its outer limit 629160444000000000 again splits a three-hour period
                // from its repeated hour, which continues into the next block.
                if (ticks < 629160444000000000L)
                {
                    if (ticks < 628216956000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 628216992000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 628374276000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 628531452000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 628531488000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 628688772000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 628845948000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 628845984000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 629003268000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                // Seventh block, ending at 630110016000000000. Its closing return merges a
                // three-hour period with its repeated hour, as the first block does.
                if (ticks < 630110016000000000L)
                {
                    if (ticks < 629160480000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 629317764000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 629474940000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 629474976000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 629638308000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 629795484000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 629795520000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 629952804000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                // Eighth block, covering local values up to 631083888000000000.
                if (ticks < 631083888000000000L)
                {
                    if (ticks < 630267300000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    // An extra boundary at 630402048000000000 falls inside a three-hour span, and
                    // both sides subtract three hours. It matches the single three-hour local
                    // entry 4975516800 in InitializeLocalThresholds, which directly follows
                    // another three-hour entry.
                    if (ticks < 630402048000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    // The normal three-to-two switch comes afterwards: 630448812000000000 is UTC
                    // 630448740000000000 plus two hours, and the next test closes the repeated
                    // hour one hour later.
                    if (ticks < 630448812000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 630448848000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 630581904000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 630769356000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 630769392000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 630896400000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                }
                // Ninth block, ending at 632160432000000000. That is UTC 632160324000000000 plus
                // three hours, so its last branch covers a two-hour period together with the
                // skipped hour.
                if (ticks < 632160432000000000L)
                {
                    if (ticks < 631210896000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 631398348000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 631398384000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 631531440000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 631712844000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 631712880000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 631845936000000000L)
                        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                    if (ticks < 632027340000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    if (ticks < 632027376000000000L)
                        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                    // Two hours from 632027376000000000 to 632160432000000000.
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                }
                // Tail of the first half, for values from 632160432000000000 up to the top-level
                // split, searched with no block guard.
                if (ticks < 632347884000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 632347920000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 632474928000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 632662380000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 632662416000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 632789424000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 632976876000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 632976912000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 633103920000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                // Covers 633103920000000000 up to 633291372000000000 with three hours. The first
                // test of the second half, 633291408000000000, closes the repeated hour that
                // begins exactly at the top-level split.
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
            // First block of the second half. Values reach it only at or above 633291372000000000.
            if (ticks < 634240944000000000L)
            {
                if (ticks < 633291408000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 633424464000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 633605868000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 633605904000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 633738960000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 633920364000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 633920400000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 634053456000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
            // Second block of the second half, ending at 635317488000000000, which is UTC
            // 635317380000000000 plus three hours.
            if (ticks < 635317488000000000L)
            {
                if (ticks < 634367952000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 634555404000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 634555440000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 634682448000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 634869900000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 634869936000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 635002992000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 635184396000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 635184432000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Third block. Its limit 636448428000000000 is UTC 636448356000000000 plus two hours,
            // so the repeated hour after it is tested at the start of the next block.
            if (ticks < 636448428000000000L)
            {
                if (ticks < 635498892000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 635498928000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 635631984000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 635813388000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 635813424000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 635946480000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 636133932000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 636133968000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 636260976000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
            // Fourth block, ending at 637391952000000000, where a three-hour period and its
            // repeated hour are merged in the closing return.
            if (ticks < 637391952000000000L)
            {
                if (ticks < 636448464000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 636575472000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 636762924000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 636762960000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 636896016000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 637077420000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 637077456000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 637210512000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
            // Fifth block, ending at 638474544000000000, three hours after the UTC boundary
            // 638474436000000000 that GetNextDSTChange returns.
            if (ticks < 638474544000000000L)
            {
                if (ticks < 637525008000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 637712460000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 637712496000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 637839504000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 638026956000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 638026992000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 638154000000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 638341452000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 638341488000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Sixth block. Its edge 639605484000000000 lies between a three-hour period and its
            // repeated hour, so the hour continues in the next block.
            if (ticks < 639605484000000000L)
            {
                if (ticks < 638655948000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 638655984000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 638789040000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 638970444000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 638970480000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 639103536000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 639284940000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 639284976000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 639418032000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
            // Seventh block, ending at 640549008000000000.
            if (ticks < 640549008000000000L)
            {
                if (ticks < 639605520000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 639732528000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 639919980000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 639920016000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 640047024000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 640234476000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 640234512000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 640367568000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
            // Eighth block, ending at 641625552000000000, the end of a skipped hour.
            if (ticks < 641625552000000000L)
            {
                if (ticks < 640682064000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 640863468000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 640863504000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 640996560000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 641184012000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 641184048000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 641311056000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 641498508000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 641498544000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
            }
            // Last guarded block. Its limit 642756492000000000 is UTC 642756420000000000 plus two
            // hours, the start of the final repeated hour.
            if (ticks < 642756492000000000L)
            {
                if (ticks < 641813004000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 641813040000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 641940048000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 642127500000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 642127536000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 642260592000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                if (ticks < 642441996000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 642442032000000000L)
                    return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
                if (ticks < 642575088000000000L)
                    return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            }
            // The final repeated hour, 642756492000000000 to 642756528000000000, still subtracts
            // three hours and so maps to the earlier instant.
            if (ticks < 642756528000000000L)
                return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
            // Every later local value, up to DateTime.MaxValue, subtracts two hours. No value here
            // can go below zero, so this branch needs no clamp, unlike the first one.
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the next UTC boundary after the given instant, always marked DateTimeKind.Utc.
        /// The constants are the ones UtcToLocal tests, so the result is normally the first tick
        /// whose shift differs from the input's; the final branch works differently. Example:
        /// 623100000000000000 in UTC returns 623178900000000000. An input exactly equal to
        /// 623178900000000000 returns the following boundary, 623365560000000000, because every
        /// test is strict.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified values are both taken as this zone's wall-clock time, not the
            // machine's, and converted first. A repeated local hour therefore resolves to the
            // earlier instant, as in LocalToUtc. Example: Unspecified 623100000000000000 becomes
            // 623099892000000000, which then yields 623178900000000000.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface member and cannot
                // be called directly on this.
                current = ((ITimeConverter) this).LocalToUtc(current);
            }

            // Past this point the value is UTC ticks whatever the original Kind was.
            long ticks = current.Ticks;

            // The blocks start out like UtcToLocal's, but from the fifth block onward the outer
            // edges sit one boundary later (for example 630581796000000000 here against
            // 630448740000000000 there). Grouping only affects speed, since each branch returns
            // its own limit.
            if (ticks < 624273624000000000L)
            {
                // Anything before the first boundary, including DateTime.MinValue, returns
                // 606166767920000000, the end of the 8008-second period.
                if (ticks < 606166767920000000L)
                    return new DateTime(606166767920000000L, DateTimeKind.Utc);
                if (ticks < 623021688000000000L)
                    return new DateTime(623021688000000000L, DateTimeKind.Utc);
                if (ticks < 623178900000000000L)
                    return new DateTime(623178900000000000L, DateTimeKind.Utc);
                if (ticks < 623365560000000000L)
                    return new DateTime(623365560000000000L, DateTimeKind.Utc);
                if (ticks < 623494260000000000L)
                    return new DateTime(623494260000000000L, DateTimeKind.Utc);
                if (ticks < 623644632000000000L)
                    return new DateTime(623644632000000000L, DateTimeKind.Utc);
                if (ticks < 623795796000000000L)
                    return new DateTime(623795796000000000L, DateTimeKind.Utc);
                if (ticks < 623959128000000000L)
                    return new DateTime(623959128000000000L, DateTimeKind.Utc);
                if (ticks < 624117204000000000L)
                    return new DateTime(624117204000000000L, DateTimeKind.Utc);
                // Reached for 624117204000000000 <= ticks < 624273624000000000. Returning the
                // outer limit itself makes the block's edge a reachable result.
                return new DateTime(624273624000000000L, DateTimeKind.Utc);
            }
            // Second block, the same range as UtcToLocal's second block.
            if (ticks < 625846104000000000L)
            {
                if (ticks < 624430836000000000L)
                    return new DateTime(624430836000000000L, DateTimeKind.Utc);
                if (ticks < 624594168000000000L)
                    return new DateTime(624594168000000000L, DateTimeKind.Utc);
                if (ticks < 624745332000000000L)
                    return new DateTime(624745332000000000L, DateTimeKind.Utc);
                if (ticks < 624902616000000000L)
                    return new DateTime(624902616000000000L, DateTimeKind.Utc);
                if (ticks < 625059828000000000L)
                    return new DateTime(625059828000000000L, DateTimeKind.Utc);
                if (ticks < 625217112000000000L)
                    return new DateTime(625217112000000000L, DateTimeKind.Utc);
                if (ticks < 625374324000000000L)
                    return new DateTime(625374324000000000L, DateTimeKind.Utc);
                if (ticks < 625531608000000000L)
                    return new DateTime(625531608000000000L, DateTimeKind.Utc);
                if (ticks < 625688820000000000L)
                    return new DateTime(625688820000000000L, DateTimeKind.Utc);
                return new DateTime(625846104000000000L, DateTimeKind.Utc);
            }
            // Third block. Its constants are the same values UtcToLocal uses as period ends in its
            // third block.
            if (ticks < 627424632000000000L)
            {
                if (ticks < 626009364000000000L)
                    return new DateTime(626009364000000000L, DateTimeKind.Utc);
                if (ticks < 626166648000000000L)
                    return new DateTime(626166648000000000L, DateTimeKind.Utc);
                if (ticks < 626323860000000000L)
                    return new DateTime(626323860000000000L, DateTimeKind.Utc);
                if (ticks < 626481144000000000L)
                    return new DateTime(626481144000000000L, DateTimeKind.Utc);
                if (ticks < 626638356000000000L)
                    return new DateTime(626638356000000000L, DateTimeKind.Utc);
                if (ticks < 626795640000000000L)
                    return new DateTime(626795640000000000L, DateTimeKind.Utc);
                if (ticks < 626952852000000000L)
                    return new DateTime(626952852000000000L, DateTimeKind.Utc);
                if (ticks < 627110136000000000L)
                    return new DateTime(627110136000000000L, DateTimeKind.Utc);
                if (ticks < 627267348000000000L)
                    return new DateTime(627267348000000000L, DateTimeKind.Utc);
                return new DateTime(627424632000000000L, DateTimeKind.Utc);
            }
            // Fourth block, ending at 629003160000000000.
            if (ticks < 629003160000000000L)
            {
                if (ticks < 627581844000000000L)
                    return new DateTime(627581844000000000L, DateTimeKind.Utc);
                if (ticks < 627739128000000000L)
                    return new DateTime(627739128000000000L, DateTimeKind.Utc);
                if (ticks < 627902388000000000L)
                    return new DateTime(627902388000000000L, DateTimeKind.Utc);
                if (ticks < 628059672000000000L)
                    return new DateTime(628059672000000000L, DateTimeKind.Utc);
                if (ticks < 628216884000000000L)
                    return new DateTime(628216884000000000L, DateTimeKind.Utc);
                if (ticks < 628374168000000000L)
                    return new DateTime(628374168000000000L, DateTimeKind.Utc);
                if (ticks < 628531380000000000L)
                    return new DateTime(628531380000000000L, DateTimeKind.Utc);
                if (ticks < 628688664000000000L)
                    return new DateTime(628688664000000000L, DateTimeKind.Utc);
                if (ticks < 628845876000000000L)
                    return new DateTime(628845876000000000L, DateTimeKind.Utc);
                return new DateTime(629003160000000000L, DateTimeKind.Utc);
            }
            // Fifth block. It is one boundary longer than UtcToLocal's fifth block, so every later
            // block edge here is one boundary later than there.
            if (ticks < 630581796000000000L)
            {
                if (ticks < 629160372000000000L)
                    return new DateTime(629160372000000000L, DateTimeKind.Utc);
                if (ticks < 629317656000000000L)
                    return new DateTime(629317656000000000L, DateTimeKind.Utc);
                if (ticks < 629474868000000000L)
                    return new DateTime(629474868000000000L, DateTimeKind.Utc);
                if (ticks < 629638200000000000L)
                    return new DateTime(629638200000000000L, DateTimeKind.Utc);
                if (ticks < 629795412000000000L)
                    return new DateTime(629795412000000000L, DateTimeKind.Utc);
                if (ticks < 629952696000000000L)
                    return new DateTime(629952696000000000L, DateTimeKind.Utc);
                if (ticks < 630109908000000000L)
                    return new DateTime(630109908000000000L, DateTimeKind.Utc);
                if (ticks < 630267192000000000L)
                    return new DateTime(630267192000000000L, DateTimeKind.Utc);
                // Returns 630448740000000000. The three-hour UTC entry 4975506000 has no constant
                // in this method, so an input before it reports this later boundary, where the
                // shift actually changes.
                if (ticks < 630448740000000000L)
                    return new DateTime(630448740000000000L, DateTimeKind.Utc);
                return new DateTime(630581796000000000L, DateTimeKind.Utc);
            }
            // Sixth block, ending at 632160324000000000.
            if (ticks < 632160324000000000L)
            {
                if (ticks < 630769284000000000L)
                    return new DateTime(630769284000000000L, DateTimeKind.Utc);
                if (ticks < 630896292000000000L)
                    return new DateTime(630896292000000000L, DateTimeKind.Utc);
                if (ticks < 631083780000000000L)
                    return new DateTime(631083780000000000L, DateTimeKind.Utc);
                if (ticks < 631210788000000000L)
                    return new DateTime(631210788000000000L, DateTimeKind.Utc);
                if (ticks < 631398276000000000L)
                    return new DateTime(631398276000000000L, DateTimeKind.Utc);
                if (ticks < 631531332000000000L)
                    return new DateTime(631531332000000000L, DateTimeKind.Utc);
                if (ticks < 631712772000000000L)
                    return new DateTime(631712772000000000L, DateTimeKind.Utc);
                if (ticks < 631845828000000000L)
                    return new DateTime(631845828000000000L, DateTimeKind.Utc);
                if (ticks < 632027268000000000L)
                    return new DateTime(632027268000000000L, DateTimeKind.Utc);
                return new DateTime(632160324000000000L, DateTimeKind.Utc);
            }
            // Seventh block, ending at 633738852000000000.
            if (ticks < 633738852000000000L)
            {
                if (ticks < 632347812000000000L)
                    return new DateTime(632347812000000000L, DateTimeKind.Utc);
                if (ticks < 632474820000000000L)
                    return new DateTime(632474820000000000L, DateTimeKind.Utc);
                if (ticks < 632662308000000000L)
                    return new DateTime(632662308000000000L, DateTimeKind.Utc);
                if (ticks < 632789316000000000L)
                    return new DateTime(632789316000000000L, DateTimeKind.Utc);
                if (ticks < 632976804000000000L)
                    return new DateTime(632976804000000000L, DateTimeKind.Utc);
                if (ticks < 633103812000000000L)
                    return new DateTime(633103812000000000L, DateTimeKind.Utc);
                if (ticks < 633291300000000000L)
                    return new DateTime(633291300000000000L, DateTimeKind.Utc);
                if (ticks < 633424356000000000L)
                    return new DateTime(633424356000000000L, DateTimeKind.Utc);
                if (ticks < 633605796000000000L)
                    return new DateTime(633605796000000000L, DateTimeKind.Utc);
                return new DateTime(633738852000000000L, DateTimeKind.Utc);
            }
            // Eighth block, ending at 635317380000000000.
            if (ticks < 635317380000000000L)
            {
                if (ticks < 633920292000000000L)
                    return new DateTime(633920292000000000L, DateTimeKind.Utc);
                if (ticks < 634053348000000000L)
                    return new DateTime(634053348000000000L, DateTimeKind.Utc);
                if (ticks < 634240836000000000L)
                    return new DateTime(634240836000000000L, DateTimeKind.Utc);
                if (ticks < 634367844000000000L)
                    return new DateTime(634367844000000000L, DateTimeKind.Utc);
                if (ticks < 634555332000000000L)
                    return new DateTime(634555332000000000L, DateTimeKind.Utc);
                if (ticks < 634682340000000000L)
                    return new DateTime(634682340000000000L, DateTimeKind.Utc);
                if (ticks < 634869828000000000L)
                    return new DateTime(634869828000000000L, DateTimeKind.Utc);
                if (ticks < 635002884000000000L)
                    return new DateTime(635002884000000000L, DateTimeKind.Utc);
                if (ticks < 635184324000000000L)
                    return new DateTime(635184324000000000L, DateTimeKind.Utc);
                return new DateTime(635317380000000000L, DateTimeKind.Utc);
            }
            // Ninth block, ending at 636895908000000000.
            if (ticks < 636895908000000000L)
            {
                if (ticks < 635498820000000000L)
                    return new DateTime(635498820000000000L, DateTimeKind.Utc);
                if (ticks < 635631876000000000L)
                    return new DateTime(635631876000000000L, DateTimeKind.Utc);
                if (ticks < 635813316000000000L)
                    return new DateTime(635813316000000000L, DateTimeKind.Utc);
                if (ticks < 635946372000000000L)
                    return new DateTime(635946372000000000L, DateTimeKind.Utc);
                if (ticks < 636133860000000000L)
                    return new DateTime(636133860000000000L, DateTimeKind.Utc);
                if (ticks < 636260868000000000L)
                    return new DateTime(636260868000000000L, DateTimeKind.Utc);
                if (ticks < 636448356000000000L)
                    return new DateTime(636448356000000000L, DateTimeKind.Utc);
                if (ticks < 636575364000000000L)
                    return new DateTime(636575364000000000L, DateTimeKind.Utc);
                if (ticks < 636762852000000000L)
                    return new DateTime(636762852000000000L, DateTimeKind.Utc);
                return new DateTime(636895908000000000L, DateTimeKind.Utc);
            }
            // Tenth block, ending at 638474436000000000.
            if (ticks < 638474436000000000L)
            {
                if (ticks < 637077348000000000L)
                    return new DateTime(637077348000000000L, DateTimeKind.Utc);
                if (ticks < 637210404000000000L)
                    return new DateTime(637210404000000000L, DateTimeKind.Utc);
                if (ticks < 637391844000000000L)
                    return new DateTime(637391844000000000L, DateTimeKind.Utc);
                if (ticks < 637524900000000000L)
                    return new DateTime(637524900000000000L, DateTimeKind.Utc);
                if (ticks < 637712388000000000L)
                    return new DateTime(637712388000000000L, DateTimeKind.Utc);
                if (ticks < 637839396000000000L)
                    return new DateTime(637839396000000000L, DateTimeKind.Utc);
                if (ticks < 638026884000000000L)
                    return new DateTime(638026884000000000L, DateTimeKind.Utc);
                if (ticks < 638153892000000000L)
                    return new DateTime(638153892000000000L, DateTimeKind.Utc);
                if (ticks < 638341380000000000L)
                    return new DateTime(638341380000000000L, DateTimeKind.Utc);
                return new DateTime(638474436000000000L, DateTimeKind.Utc);
            }
            // Eleventh block, ending at 640046916000000000.
            if (ticks < 640046916000000000L)
            {
                if (ticks < 638655876000000000L)
                    return new DateTime(638655876000000000L, DateTimeKind.Utc);
                if (ticks < 638788932000000000L)
                    return new DateTime(638788932000000000L, DateTimeKind.Utc);
                if (ticks < 638970372000000000L)
                    return new DateTime(638970372000000000L, DateTimeKind.Utc);
                if (ticks < 639103428000000000L)
                    return new DateTime(639103428000000000L, DateTimeKind.Utc);
                if (ticks < 639284868000000000L)
                    return new DateTime(639284868000000000L, DateTimeKind.Utc);
                if (ticks < 639417924000000000L)
                    return new DateTime(639417924000000000L, DateTimeKind.Utc);
                if (ticks < 639605412000000000L)
                    return new DateTime(639605412000000000L, DateTimeKind.Utc);
                if (ticks < 639732420000000000L)
                    return new DateTime(639732420000000000L, DateTimeKind.Utc);
                if (ticks < 639919908000000000L)
                    return new DateTime(639919908000000000L, DateTimeKind.Utc);
                return new DateTime(640046916000000000L, DateTimeKind.Utc);
            }
            // Last guarded block, ending at 641625444000000000.
            if (ticks < 641625444000000000L)
            {
                if (ticks < 640234404000000000L)
                    return new DateTime(640234404000000000L, DateTimeKind.Utc);
                if (ticks < 640367460000000000L)
                    return new DateTime(640367460000000000L, DateTimeKind.Utc);
                if (ticks < 640548900000000000L)
                    return new DateTime(640548900000000000L, DateTimeKind.Utc);
                if (ticks < 640681956000000000L)
                    return new DateTime(640681956000000000L, DateTimeKind.Utc);
                if (ticks < 640863396000000000L)
                    return new DateTime(640863396000000000L, DateTimeKind.Utc);
                if (ticks < 640996452000000000L)
                    return new DateTime(640996452000000000L, DateTimeKind.Utc);
                if (ticks < 641183940000000000L)
                    return new DateTime(641183940000000000L, DateTimeKind.Utc);
                if (ticks < 641310948000000000L)
                    return new DateTime(641310948000000000L, DateTimeKind.Utc);
                if (ticks < 641498436000000000L)
                    return new DateTime(641498436000000000L, DateTimeKind.Utc);
                return new DateTime(641625444000000000L, DateTimeKind.Utc);
            }
            // Tail chain for the latest inputs, checked in order with no outer guard.
            if (ticks < 641812932000000000L)
                return new DateTime(641812932000000000L, DateTimeKind.Utc);
            if (ticks < 641939940000000000L)
                return new DateTime(641939940000000000L, DateTimeKind.Utc);
            if (ticks < 642127428000000000L)
                return new DateTime(642127428000000000L, DateTimeKind.Utc);
            if (ticks < 642260484000000000L)
                return new DateTime(642260484000000000L, DateTimeKind.Utc);
            if (ticks < 642441924000000000L)
                return new DateTime(642441924000000000L, DateTimeKind.Utc);
            if (ticks < 642574980000000000L)
                return new DateTime(642574980000000000L, DateTimeKind.Utc);
            // Returns the last real change, 642756420000000000, after which UtcToLocal uses two
            // hours for all later values.
            if (ticks < 642756420000000000L)
                return new DateTime(642756420000000000L, DateTimeKind.Utc);
            // At or after the last boundary, the method returns 642815064000000000, the tick form
            // of the final UTC threshold 6216818400. Inputs at or beyond that value get the same
            // constant back, so the result is then not after the input, and a loop that feeds each
            // result back in stops advancing here.
            return new DateTime(642815064000000000L, DateTimeKind.Utc);
        }

        #endregion

        #region Thresholds

        /// <summary>
        /// Explicit interface member that returns this instance's UTC threshold list, built once
        /// and then reused. The outer null test lets every call after the first return the cached
        /// list without taking the lock.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Null only until the first build finishes and the field is assigned.
            if (_utcThresholds == null)
            {
                // Locks an object reserved for this list, so building the local list or the info
                // object never waits on it.
                lock (_lockUtcObj)
                {
                    // Checked again inside the lock: a thread that waited here while another built
                    // the list finds it stored and reuses it, instead of building a second one.
                    if (_utcThresholds == null)
                        _utcThresholds = InitializeUtcThresholds();
                }
            }
            // After the first call, every call on this instance returns the same object reference.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the ordered UTC threshold list. Each entry pairs a value in seconds with the one
        /// offset that applies up to that value: first 8008 seconds until 2551988792, then 7200
        /// until 4237480800. Values map to UtcToLocal's tick constants as value = ticks /
        /// 10,000,000 - 58,064,688,000. Offsets are in seconds, since 7200 and 10800 match the two-
        /// and three-hour tick shifts. The method is static, so each instance that calls it gets
        /// its own newly built list.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries are appended in ascending order of value, the same order as the branches in
            // UtcToLocal.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            // A new offset list is created before each entry, so no two thresholds are given the
            // same list object.
            List<ITimeZoneOffset> infos = new List<ITimeZoneOffset>();
            // 8008 seconds, the same shift as UtcToLocal's first branch of 80080000000 ticks.
            infos.Add(new TimeZoneOffset(8008, "LMT"));
            // 2551988792 is tick 606166767920000000 converted: 60616676792 - 58064688000. The L
            // suffix is required because the value is larger than the int maximum of 2147483647.
            ITimeZoneThreshold thresh = new TimeZoneThreshold(2551988792L, infos);
            thresholds.Add(thresh);
            // The variable is pointed at a new list rather than cleared, so the list just given to
            // the previous threshold keeps its contents.
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // Two hours until 4237480800, which is the tick boundary 623021688000000000.
            thresh = new TimeZoneThreshold(4237480800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            // The first three-hour entry, ending at 4253202000 (tick 623178900000000000). From
            // here the entries alternate between 7200 and 10800, with one exception further down.
            thresh = new TimeZoneThreshold(4253202000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4271868000 is tick 623365560000000000 in seconds: 62336556000 - 58064688000.
            thresh = new TimeZoneThreshold(4271868000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4284738000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4299775200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4314891600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4331224800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4347032400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4362674400 is tick 624273624000000000, the edge of UtcToLocal's first block.
            thresh = new TimeZoneThreshold(4362674400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4378395600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4394728800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4409845200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4425573600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4441294800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4457023200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4472744400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4488472800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4504194000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4519922400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 4536248400 is tick 626009364000000000, the first test of UtcToLocal's third block.
            thresh = new TimeZoneThreshold(4536248400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4551976800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4567698000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4583426400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4599147600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4614876000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4630597200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4646325600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4662046800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4677775200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4693496400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4709224800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4725550800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4741279200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4757000400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4772728800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4788450000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4804178400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4819899600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4835628000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4851349200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4867077600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4882798800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4899132000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4914853200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4930581600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4946302800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4962031200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            // A three-hour entry ending at 4975506000 (tick 630401940000000000), followed directly
            // by another three-hour entry. UtcToLocal has no boundary at this point, and both
            // sides use three hours.
            thresh = new TimeZoneThreshold(4975506000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            // The second three-hour entry in a row, ending at 4980186000, which is UtcToLocal's
            // boundary 630448740000000000. After it the alternation resumes with two hours.
            thresh = new TimeZoneThreshold(4980186000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4993491600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            // From here the three-hour periods are the longer ones: 5012240400 - 4993491600 =
            // 18748800 seconds, against 5024941200 - 5012240400 = 12700800 for the following
            // two-hour period.
            thresh = new TimeZoneThreshold(5012240400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5024941200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5043690000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5056390800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5075139600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5088445200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5106589200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5119894800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5138038800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5151344400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5170093200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // 5182794000 is tick 632474820000000000, tested at the start of a two-hour branch in
            // UtcToLocal's seventh block.
            thresh = new TimeZoneThreshold(5182794000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5201542800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5214243600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5232992400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5245693200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5264442000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5277747600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5295891600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5309197200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5327341200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5340646800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5359395600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5372096400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5390845200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5403546000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5422294800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5435600400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5453744400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5467050000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5485194000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5498499600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5516643600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5529949200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5548698000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5561398800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5580147600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5592848400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5611597200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5624902800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5643046800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5656352400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5674496400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5687802000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5706550800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5719251600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5738000400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5750701200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5769450000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5782755600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5800899600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // 5814205200 is tick 638788932000000000, one of UtcToLocal's eleventh-block constants.
            thresh = new TimeZoneThreshold(5814205200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5832349200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5845654800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5863798800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5877104400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5895853200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5908554000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5927302800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5940003600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5958752400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5972058000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5990202000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6003507600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6021651600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6034957200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6053706000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6066406800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6085155600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6097856400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6116605200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6129306000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6148054800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6161360400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6179504400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6192810000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6210954000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // The last entry: two hours until 6216818400. Its tick form, 642815064000000000, is
            // the value GetNextDSTChange returns once the table runs out, while UtcToLocal keeps
            // applying two hours beyond it.
            thresh = new TimeZoneThreshold(6216818400L, infos);
            thresholds.Add(thresh);
            // AsReadOnly wraps the list, so callers holding the returned interface cannot add or
            // remove entries through it.
            return thresholds.AsReadOnly();
        }

        /// <summary>
        /// Same lazy pattern as GetUtcThresholds, with its own lock and field, returning the
        /// local-time list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // The check outside the lock lets callers after the first skip locking altogether.
            if (_localThresholds == null)
            {
                // A separate lock object, so building this list does not block callers of the UTC
                // list.
                lock (_lockLocalObj)
                {
                    // The second check stops a thread that waited on the lock from replacing a
                    // list another thread has already stored.
                    if (_localThresholds == null)
                        _localThresholds = InitializeLocalThresholds();
                }
            }
            // The same cached reference on every later call for this instance.
            return _localThresholds;
        }

        /// <summary>
        /// Builds the ordered local-time list, with values in wall-clock seconds on the same scale
        /// as the UTC list. Each entry lists the offsets valid up to its value, and an entry with
        /// two offsets marks a repeated hour. For each UTC entry T that has a later entry, the
        /// local value is T plus the next entry's offset. A change from three to two hours also
        /// adds an entry one hour later that carries both offsets.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Appended in ascending order, matching the branch order of LocalToUtc.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> infos = new List<ITimeZoneOffset>();
            // 8008 seconds, covering local values up to the first threshold.
            infos.Add(new TimeZoneOffset(8008, "LMT"));
            // 2551995992 = 2551988792 + 7200, the offset that follows. It matches LocalToUtc's
            // first boundary, 606166839920000000.
            ITimeZoneThreshold thresh = new TimeZoneThreshold(2551995992L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4237491600 = 4237480800 + 10800. The two-hour period runs up to the end of the
            // skipped hour, as in LocalToUtc's 623021796000000000.
            thresh = new TimeZoneThreshold(4237491600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 4253209200 = 4253202000 + 7200, the start of the repeated hour.
            thresh = new TimeZoneThreshold(4253209200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            // Both offsets for local values from 4253209200 to 4253212800. The three-hour offset
            // is listed first; LocalToUtc also applies three hours in that hour.
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4253212800 is tick 623179008000000000, the end of LocalToUtc's first repeated-hour
            // branch.
            thresh = new TimeZoneThreshold(4253212800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4271878800 = 4271868000 + 10800, the end of the next skipped hour.
            thresh = new TimeZoneThreshold(4271878800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4284745200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4284748800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4299786000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4314898800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4314902400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4331235600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4347039600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4347043200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4362685200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4378402800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4378406400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4394739600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4409852400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4409856000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4425584400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4441302000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4441305600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4457034000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4472751600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4472755200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4488483600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4504201200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4504204800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4519933200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4536255600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4536259200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4551987600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4567705200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4567708800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4583437200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4599154800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4599158400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4614886800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4630604400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4630608000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4646336400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4662054000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4662057600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4677786000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4693503600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4693507200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4709235600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4725558000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4725561600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4741290000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4757007600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4757011200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4772739600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4788457200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4788460800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4804189200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4819906800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4819910400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4835638800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4851356400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4851360000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4867088400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4882806000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4882809600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4899142800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4914860400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4914864000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4930592400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(4946310000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4946313600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4962042000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            // A single three-hour entry at 4975516800, matching LocalToUtc's extra boundary
            // 630402048000000000. Unlike the other three-hour entries it has no two-offset
            // partner, since the offset does not change there.
            thresh = new TimeZoneThreshold(4975516800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 4980193200 = 4980186000 + 7200, where the repeated hour after the second three-hour
            // UTC entry begins.
            thresh = new TimeZoneThreshold(4980193200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4980196800 is tick 630448848000000000, the end of that repeated hour in LocalToUtc.
            thresh = new TimeZoneThreshold(4980196800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(4993502400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5012247600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5012251200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5024952000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5043697200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5043700800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5056401600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5075146800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5075150400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5088456000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5106596400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5106600000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5119905600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5138046000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5138049600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5151355200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5170100400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5170104000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5182804800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5201550000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5201553600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5214254400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5232999600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5233003200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5245704000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5264449200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // 5264452800 is tick 633291408000000000, the first test in LocalToUtc's second half,
            // closing the repeated hour that starts at the top-level split.
            thresh = new TimeZoneThreshold(5264452800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5277758400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5295898800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5295902400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5309208000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5327348400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5327352000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5340657600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5359402800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5359406400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5372107200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5390852400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5390856000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5403556800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5422302000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5422305600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5435611200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5453751600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5453755200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5467060800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5485201200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5485204800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5498510400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5516650800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5516654400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5529960000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5548705200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5548708800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5561409600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5580154800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5580158400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5592859200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5611604400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5611608000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5624913600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5643054000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5643057600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5656363200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5674503600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5674507200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5687812800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5706558000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5706561600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5719262400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5738007600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5738011200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5750712000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5769457200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5769460800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5782766400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5800906800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5800910400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5814216000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5832356400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5832360000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5845665600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5863806000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5863809600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5877115200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5895860400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5895864000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5908564800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5927310000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5927313600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5940014400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5958759600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5958763200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5972068800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(5990209200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(5990212800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6003518400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6021658800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6021662400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6034968000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6053713200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6053716800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6066417600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6085162800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6085166400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6097867200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6116612400L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6116616000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6129316800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6148062000L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6148065600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6161371200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6179511600L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6179515200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6192820800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            thresh = new TimeZoneThreshold(6210961200L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(10800, "EEST-3"));
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            thresh = new TimeZoneThreshold(6210964800L, infos);
            thresholds.Add(thresh);
            infos = new List<ITimeZoneOffset>();
            infos.Add(new TimeZoneOffset(7200, "EET-2"));
            // The last entry, 6216825600 = 6216818400 + 7200. LocalToUtc has no test at this value
            // and keeps subtracting two hours beyond it.
            thresh = new TimeZoneThreshold(6216825600L, infos);
            thresholds.Add(thresh);
            // Returned as a read-only wrapper and cached by GetLocalThresholds.
            return thresholds.AsReadOnly();
        }

        #endregion

        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo per converter instance and passes this provider
        /// to its constructor. It uses the same double-checked pattern as the threshold getters,
        /// with a third lock object.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Skips the lock once the object exists.
                if (_infoObj == null)
                {
                    // A lock separate from the two list locks, so creating the info object does
                    // not wait on a list being built, unless the constructor itself calls back
                    // into those getters.
                    lock (_lockInfoObj)
                    {
                        // Checked again under the lock, so a waiting thread reuses the object
                        // another thread has stored.
                        if (_infoObj == null)
                            _infoObj = new TimeZoneThresholdInfo(this);
                    }
                }
                // The same instance on every later read.
                return _infoObj;
            }
        }

        #region Lazy Hydration Fields

        /// <summary>
        /// Three separate lock objects, so the three lazy values can be built independently. They
        /// are readonly, so the object a thread locks on is never replaced.
        /// </summary>
        readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards only _localThresholds.
        /// </summary>
        readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards only _infoObj.
        /// </summary>
        readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call finishes. After that it holds the read-only
        /// wrapper from InitializeUtcThresholds for the life of the instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until the first GetLocalThresholds call, then fixed for the life of the instance.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read, then the single info object for this converter.
        /// </summary>
        TimeZoneThresholdInfo _infoObj;

        #endregion // Lazy Hydration Fields
    }
}
