/*
 * Converts instants between UTC and this zone's wall-clock time using hard-coded tick tables, and
 * publishes the same transitions as lists of threshold entries. UtcToLocal and LocalToUtc walk
 * nested chains of tick comparisons to pick one of three offsets (6264, 7200 or 10800 seconds) and
 * then add or subtract it. GetNextDSTChange walks a parallel chain that returns the bound itself,
 * and it first sends any non-UTC input through LocalToUtc. The two Initialize methods express the
 * same instants as second counts. GetUtcThresholds, GetLocalThresholds and ThresholdInfo each
 * build their value once under their own lock and return the cached object afterwards. Nothing in
 * this class derives one table from another, so a change to one transition has to be made by hand
 * in all five tables.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// The three tick methods keep no state and work only on their argument. The only fields are
    /// three lazily filled caches, and each has its own lock object, so building one cache never
    /// waits on another. Every interface member except TimeZoneId and TimeZoneName is implemented
    /// explicitly. Those members can only be reached through an ITimeConverter or
    /// ITimeZoneThresholdInfoProvider reference, which is why GetNextDSTChange casts this before it
    /// calls LocalToUtc.
    /// </summary>
    internal sealed class Converter150 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        #region Implementation of ITimeConverter

        /// <summary>
        /// Time zone identifier
        /// </summary>
        public string TimeZoneId
        {
            // This is a fixed string with the same value on every call and for every instance. No
            // table in this class reads it.
            get { return "150"; }
        }

        /// <summary>
        /// Time zone name
        /// </summary>
        public string TimeZoneName
        {
            // This is also a constant. The offset names in the threshold lists are separate
            // literals and are not derived from this name.
            get { return "Europe/Bucharest"; }
        }

        /// <summary>
        /// Converts time from UTC to the current time zone.
        /// </summary>
        /// <param name="utc">The UTC time to convert.</param>
        /// <returns>The time in the current time zone.</returns>
        System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc)
        {
            // The method reads the raw tick count and never looks at utc.Kind, so a Local or
            // Unspecified value is converted as if it were already UTC. Every range is half-open:
            // a bound belongs to the range that follows it. Each return builds a new DateTime from
            // the ticks plus 62640000000 (6264 s), 72000000000 (2 hours) or 108000000000 (3
            // hours), and the result is tagged Unspecified.
            long ticks = utc.Ticks;
            // The outer tests split the table into blocks of up to ten ranges. Each outer bound
            // equals the upper end of the last range in its block, so the blocks tile the tick
            // line with no gap or overlap. Trace: 610000000000000000 is below 610550712000000000,
            // so it enters this block. It fails the inner tests from 596661921360000000 up to
            // 609915672000000000, passes 610078968000000000 and returns 610000072000000000.
            if (ticks < 610550712000000000L)
            {
                // Everything below the first bound gets 6264 s, down to tick 0
                // (DateTime.MinValue). Even at tick 0 the sum, 62640000000, is a valid tick count,
                // so this branch needs no clamp, unlike the first branch of LocalToUtc.
                if (ticks < 596661921360000000L) return new System.DateTime(ticks + 62640000000, System.DateTimeKind.Unspecified);
                // This branch adds the same 6264 s as the previous one. The two ranges match two
                // separate threshold entries with equal offsets: 1601504136 (LMT) and 2857760136
                // (BMT). Because the offset does not change at 596661921360000000,
                // GetNextDSTChange never returns that bound.
                if (ticks < 609224481360000000L) return new System.DateTime(ticks + 62640000000, System.DateTimeKind.Unspecified);
                // At 609224481360000000 the offset grows from 6264 s to 7200 s, so the local clock
                // jumps 936 s. The UTC tick just before the bound maps to 609224543999999999, and
                // the bound itself maps to 609224553360000000. LocalToUtc converts the local
                // readings skipped in between with the older 6264 s offset.
                if (ticks < 609485400000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                // This is the first 3-hour range, [609485400000000000, 609601176000000000), which
                // is 115776000000000 ticks or 134 days long. At its lower end the local clock
                // jumps forward one hour. At its upper end it falls back one hour, and that is
                // where LocalToUtc has to choose between two possible readings.
                if (ticks < 609601176000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 609758424000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                // From here on the 2-hour and 3-hour offsets alternate. In this part of the table
                // each range is 157248000000000 ticks (182 days) long; for example,
                // 609915672000000000 - 609758424000000000 = 157248000000000.
                if (ticks < 609915672000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 610078968000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 610236216000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 610393464000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                // The final return of a block covers everything from the last inner bound up to
                // the outer bound, here [610393464000000000, 610550712000000000). It needs no test
                // of its own because the outer test has already capped the value.
                return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
            }
            // This is the second block. It opens with a 2-hour range that starts where the
            // previous block's 3-hour range ended, at 610550712000000000. The alternation then
            // continues until one 2-hour range covers a much longer span.
            if (ticks < 624430836000000000L)
            {
                if (ticks < 610707960000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 610865208000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 611022456000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 611179704000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 611336952000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 611494200000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 611651448000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 611808696000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                // This 2-hour range runs from 611808696000000000 to 624322008000000000, which is
                // 12513312000000000 ticks or 14483 days with no change of offset. It matches the
                // step from threshold 3116181600 to 4367512800 (1251331200 s) in the threshold
                // lists. Any instant inside it gets 624322008000000000 from GetNextDSTChange.
                if (ticks < 624322008000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                // The 3-hour range [624322008000000000, 624430836000000000) is only
                // 108828000000000 ticks long, about 126 days. The block's outer bound is the upper
                // end of this range.
                return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
            }
            // This is the third block, a regular alternation. Trace: 625000000000000000 passes the
            // outer test and fails the inner bounds 624594132000000000, 624745368000000000 and
            // 624902688000000000. It then passes 625059936000000000 and returns
            // 625000108000000000, using the 3-hour offset.
            if (ticks < 626009472000000000L)
            {
                if (ticks < 624594132000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 624745368000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 624902688000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 625059936000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 625217184000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 625374432000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 625531680000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 625688928000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 625846176000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
            }
            // This is the fourth block. Trace: 627000000000000000 fails the first six inner
            // bounds, passes 627110208000000000 and returns 627000072000000000. The block's last
            // range, [627424704000000000, 627581952000000000), gets 3 hours.
            if (ticks < 627581952000000000L)
            {
                if (ticks < 626166720000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 626323968000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 626481216000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 626638464000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 626795712000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 626952960000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 627110208000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 627267456000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 627424704000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
            }
            // This is the fifth block. It holds two places where the offset stays at 2 hours
            // across a bound. The first is 627982776000000000, between two of the tests below. The
            // second is the block's own outer bound, 628929720000000000: the final return here and
            // the first test of the next block both add 2 hours. GetNextDSTChange returns neither
            // of these bounds.
            if (ticks < 628929720000000000L)
            {
                if (ticks < 627739200000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 627902496000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                // This test and the next both add 2 hours. The split at 627982776000000000 mirrors
                // the consecutive EET-2 entries 4733589600 and 4741279200 in
                // InitializeUtcThresholds, and values on either side convert the same way.
                if (ticks < 627982776000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 628059672000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 628216920000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 628374168000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 628531416000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 628688664000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 628845912000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            }
            // This is the sixth block. Its 3-hour range [629638200000000000, 629819604000000000)
            // is 181404000000000 ticks long, or 209 days and 23 hours, which differs from the
            // 182-day spacing earlier in the table. A third split with the same offset on both
            // sides appears at 629876664000000000.
            if (ticks < 630267300000000000L)
            {
                if (ticks < 629003160000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 629160372000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 629317656000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 629474868000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 629638200000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 629819604000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                // As with the earlier pair, both sides of 629876664000000000 add 2 hours. This
                // mirrors the consecutive EET-2 entries 4922978400 and 4930592400 in the UTC
                // threshold list.
                if (ticks < 629876664000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 629952804000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 630134244000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            }
            // This is the seventh block. From here on every block, and the tail, opens with a
            // 3-hour range, because each later outer bound sits where a 2-hour range ends. The
            // range lengths now vary: [630267300000000000, 630448740000000000) is 210 days, the
            // 2-hour range after it is 154 days, and the next 3-hour range up to
            // 630769284000000000 is 217 days.
            if (ticks < 631845828000000000L)
            {
                if (ticks < 630448740000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 630581796000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 630769284000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 630896292000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 631083780000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 631210788000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 631398276000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 631531332000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 631712772000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            }
            // This is the eighth block. Trace: 632500000000000000 passes the outer test and fails
            // 632027268000000000, 632160324000000000, 632347812000000000 and 632474820000000000.
            // It then passes 632662308000000000 and returns 632500108000000000.
            if (ticks < 633424356000000000L)
            {
                if (ticks < 632027268000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 632160324000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 632347812000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 632474820000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 632662308000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 632789316000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 632976804000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 633103812000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 633291300000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            }
            // This is the ninth block. A value exactly on a bound takes the later range. For
            // example, 634053348000000000 fails the test against itself, is caught by the next
            // test and gets 3 hours, while the tick just before it gets 2 hours.
            if (ticks < 635002884000000000L)
            {
                if (ticks < 633605796000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 633738852000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 633920292000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 634053348000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 634240836000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 634367844000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 634555332000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 634682340000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 634869828000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            }
            // This is the tenth block. Trace: 636000000000000000 fails the six inner bounds from
            // 635184324000000000 to 635946372000000000, passes 636133860000000000 and returns
            // 636000108000000000.
            if (ticks < 636575364000000000L)
            {
                if (ticks < 635184324000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 635317380000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 635498820000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 635631876000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 635813316000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 635946372000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 636133860000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 636260868000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 636448356000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            }
            // This is the eleventh block. A new bound has to be inserted in ascending order, and
            // the offsets on both sides of it re-checked. Each test only asks whether the value is
            // below its bound, so it relies on every earlier test having failed.
            if (ticks < 638153892000000000L)
            {
                if (ticks < 636762852000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 636895908000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 637077348000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 637210404000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 637391844000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 637524900000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 637712388000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 637839396000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 638026884000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            }
            // This is the twelfth block. Trace: 639000000000000000 fails the inner bounds
            // 638341380000000000 through 638970372000000000, passes 639103428000000000 and returns
            // 639000072000000000.
            if (ticks < 639732420000000000L)
            {
                if (ticks < 638341380000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 638474436000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 638655876000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 638788932000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 638970372000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 639103428000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 639284868000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 639417924000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 639605412000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            }
            // This is the thirteenth and last full block. Values at or above its outer bound,
            // 641310948000000000, drop through to the tail below, where each bound is checked in
            // turn.
            if (ticks < 641310948000000000L)
            {
                if (ticks < 639919908000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 640046916000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 640234404000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 640367460000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 640548900000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 640681956000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 640863396000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                if (ticks < 640996452000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
                if (ticks < 641183940000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
                return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            }
            // Trace for the tail: 642200000000000000 fails 641498436000000000, 641625444000000000,
            // 641812932000000000, 641939940000000000 and 642127428000000000. It then passes
            // 642260484000000000 and returns 642200072000000000.
            if (ticks < 641498436000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
            if (ticks < 641625444000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            if (ticks < 641812932000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
            if (ticks < 641939940000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            if (ticks < 642127428000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
            if (ticks < 642260484000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            if (ticks < 642441924000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
            if (ticks < 642574980000000000L) return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
            if (ticks < 642756420000000000L) return new System.DateTime(ticks + 108000000000, System.DateTimeKind.Unspecified);
            // Every value from 642756420000000000 up to DateTime.MaxValue gets 2 hours, and the
            // table has no later bound. For ticks within 72000000000 of DateTime.MaxValue
            // (3155378975999999999), the sum is larger than the highest valid tick count, and the
            // DateTime constructor throws ArgumentOutOfRangeException.
            return new System.DateTime(ticks + 72000000000, System.DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Converts time from the current time zone to UTC.
        /// </summary>
        /// <param name="local">The time in the current time zone to convert.</param>
        /// <returns>The UTC time.</returns>
        System.DateTime ITimeConverter.LocalToUtc(System.DateTime local) 
        {
            // The method works on wall-clock ticks and never reads local.Kind. Its bounds are the
            // UtcToLocal bounds moved by an offset. Where the offset rises, the bound is the UTC
            // bound plus the new offset. Where it falls from 3 to 2 hours, there are two bounds,
            // the UTC bound plus 2 hours and plus 3 hours, which frame the hour the clock shows
            // twice. The result is tagged Utc.
            long ticks = local.Ticks;
            // The table splits in two halves at 631712844000000000, which is 631712772000000000 +
            // 72000000000, the start of a repeated hour. That hour straddles the split, but both
            // halves subtract 3 hours for it, so the result does not depend on which half catches
            // the value.
            if (ticks < 631712844000000000L)
            {
                // The first nested block ends at 610236288000000000 = 610236216000000000 +
                // 72000000000. That is again the start of a repeated hour, and the first test of
                // the next block handles the rest of the hour.
                if (ticks < 610236288000000000L)
                {
                    // Subtracts the same 6264 s that UtcToLocal adds. A result below zero ticks is
                    // clamped to DateTime.MinValue.
                    if (ticks < 596661984000000000L) return new System.DateTime(Math.Max(ticks - 62640000000, 0L), System.DateTimeKind.Utc);
                    // The BMT range runs up to 609224553360000000, the first reading after the
                    // 2-hour offset applies. The clock never shows readings from
                    // 609224544000000000 up to that bound, because it jumps 936 s. Those readings
                    // land here and subtract 6264 s. For example, 609224550000000000 maps to
                    // 609224487360000000, which UtcToLocal turns into 609224559360000000.
                    if (ticks < 609224553360000000L) return new System.DateTime(ticks - 62640000000, System.DateTimeKind.Utc);
                    // The upper bound is 609485508000000000 = 609485400000000000 + 108000000000.
                    // The clock never shows the hour [609485472000000000, 609485508000000000), but
                    // readings in it still use the older 2-hour offset. For example,
                    // 609485490000000000 gives 609485418000000000, and UtcToLocal maps that to
                    // 609485526000000000, one hour later than the input.
                    if (ticks < 609485508000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    // These two tests frame a repeated hour. The first covers daylight readings up
                    // to 609601248000000000 (the UTC bound plus 2 hours). The second covers
                    // [609601248000000000, 609601284000000000), readings the clock shows twice.
                    // Both subtract 3 hours, so the earlier instant wins: 609601260000000000
                    // becomes 609601152000000000, just before the UTC bound, rather than the later
                    // candidate 609601188000000000.
                    if (ticks < 609601248000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 609601284000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    // After the repeated hour only the 2-hour reading exists, up to
                    // 609758532000000000 = 609758424000000000 + 108000000000, where the clock next
                    // jumps forward.
                    if (ticks < 609758532000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 609915744000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 609915780000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 610079076000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    // Daylight readings from 610079076000000000 up to the block bound subtract 3
                    // hours. The repeated hour that begins at the block bound continues in the
                    // next block, also with 3 hours.
                    return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                }
                // The second nested block ends at 611179812000000000 = 611179704000000000 +
                // 108000000000, the end of a repeated hour. In this block the start of that hour,
                // 611179776000000000, has no test of its own. The final return covers both the
                // daylight readings and the repeated hour with the same 3 hours.
                if (ticks < 611179812000000000L)
                {
                    // This is the rest of the repeated hour that began at the previous block's
                    // bound. Readings below 610236324000000000 = 610236216000000000 + 108000000000
                    // still subtract 3 hours.
                    if (ticks < 610236324000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 610393572000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    // Here the repeated hour after UTC bound 610550712000000000 has its own pair
                    // of tests: 610550784000000000 and 610550820000000000, which are that bound
                    // plus 2 hours and plus 3 hours.
                    if (ticks < 610550784000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 610550820000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 610708068000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 610865280000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 610865316000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 611022564000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                }
                // The third nested block ends at 624594240000000000 = 624594132000000000 +
                // 108000000000, a forward jump. Readings just below it, including the hour the
                // clock skips, still subtract 2 hours.
                if (ticks < 624594240000000000L)
                {
                    if (ticks < 611337060000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 611494272000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 611494308000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 611651556000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 611808768000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 611808804000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    // This is the long 2-hour stretch: every reading from 611808804000000000 to
                    // 624322116000000000 subtracts 2 hours. Trace: 620000000000000000 enters the
                    // first half, passes over the first two nested blocks, enters this one, fails
                    // six inner tests and returns 619999928000000000.
                    if (ticks < 624322116000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    // The repeated hour at the end of the short daylight range is
                    // [624430908000000000, 624430944000000000). It subtracts 3 hours, so a reading
                    // there maps to an instant before the UTC bound 624430836000000000.
                    if (ticks < 624430908000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 624430944000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // The fourth nested block opens with daylight readings up to 624745440000000000
                // and the repeated hour up to 624745476000000000, which are 624745368000000000
                // plus 2 hours and plus 3 hours. The block ends at 625689000000000000, the start
                // of another repeated hour, which the next block finishes.
                if (ticks < 625689000000000000L)
                {
                    if (ticks < 624745440000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 624745476000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 624902796000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 625060008000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 625060044000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 625217292000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 625374504000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 625374540000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 625531788000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                }
                // This is the fifth nested block; its first test finishes the repeated hour at
                // 625689036000000000. Trace: 626500000000000000 fails all eight inner tests and
                // takes the final return, 626499892000000000. UtcToLocal maps that back to
                // 626500000000000000 through its 3-hour range ending at 626638464000000000.
                if (ticks < 626638572000000000L)
                {
                    if (ticks < 625689036000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 625846284000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 626009544000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 626009580000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 626166828000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 626324040000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 626324076000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 626481324000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                }
                // The sixth nested block ends at a forward jump: 627739308000000000 =
                // 627739200000000000 + 108000000000.
                if (ticks < 627739308000000000L)
                {
                    if (ticks < 626795820000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 626953032000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 626953068000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 627110316000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 627267528000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 627267564000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 627424812000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 627582024000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 627582060000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // The seventh nested block ends at 628688772000000000 = 628688664000000000 +
                // 108000000000. It contains a split with 2 hours on both sides at
                // 627982848000000000 = 627982776000000000 + 72000000000.
                if (ticks < 628688772000000000L)
                {
                    if (ticks < 627902568000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 627902604000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    // Both of these tests subtract 2 hours. The split exists only because the UTC
                    // table has a bound at 627982776000000000; no reading is skipped or repeated
                    // around it.
                    if (ticks < 627982848000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 628059780000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 628216992000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 628217028000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 628374276000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 628531488000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 628531524000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // The eighth nested block contains the local image of the UTC bound
                // 628929720000000000, which is 628929792000000000. It ends at the forward jump
                // 629638308000000000 = 629638200000000000 + 108000000000.
                if (ticks < 629638308000000000L)
                {
                    if (ticks < 628845984000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 628846020000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    // This is another pair of equal 2-hour branches around 628929792000000000,
                    // with nothing skipped or repeated between them.
                    if (ticks < 628929792000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 629003268000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 629160444000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 629160480000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 629317764000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 629474940000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 629474976000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // The ninth nested block ends at 630581904000000000 = 630581796000000000 +
                // 108000000000.
                if (ticks < 630581904000000000L)
                {
                    if (ticks < 629819676000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 629819712000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    // These are equal 2-hour branches around 629876736000000000 =
                    // 629876664000000000 + 72000000000, the third split with the same offset on
                    // both sides.
                    if (ticks < 629876736000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 629952912000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 630134316000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 630134352000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 630267408000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 630448812000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 630448848000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // This is the tail of the first half. The bounds 630769356000000000 and
                // 630769392000000000 frame the repeated hour after UTC bound 630769284000000000.
                // The final return subtracts 3 hours for daylight readings from 631531440000000000
                // up to 631712844000000000, where the second half takes over.
                if (ticks < 630769356000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 630769392000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 630896400000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                if (ticks < 631083852000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 631083888000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 631210896000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                if (ticks < 631398348000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 631398384000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 631531440000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
            }
            // The second half runs up to 642127536000000000 = 642127428000000000 + 108000000000,
            // the end of a repeated hour. Readings at or above that bound go to the tail, where
            // each bound is checked in turn.
            if (ticks < 642127536000000000L)
            {
                // The first block of the second half ends at the forward jump 632662416000000000 =
                // 632662308000000000 + 108000000000.
                if (ticks < 632662416000000000L)
                {
                    // This finishes the repeated hour that straddles the split between the halves.
                    // Readings below 631712880000000000 = 631712772000000000 + 108000000000 still
                    // subtract 3 hours.
                    if (ticks < 631712880000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 631845936000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 632027340000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 632027376000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 632160432000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 632347884000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 632347920000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 632474928000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                }
                // Trace: local 633500000000000000 fails the tests from 632789424000000000 through
                // 633424464000000000, passes 633605868000000000 and returns 633499892000000000.
                // UtcToLocal maps that back to the input.
                if (ticks < 633738960000000000L)
                {
                    if (ticks < 632789424000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 632976876000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 632976912000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 633103920000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 633291372000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 633291408000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 633424464000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 633605868000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 633605904000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // This block ends at 634869900000000000, the start of the repeated hour after UTC
                // bound 634869828000000000. The first test of the next block finishes that hour at
                // 634869936000000000.
                if (ticks < 634869900000000000L)
                {
                    if (ticks < 633920364000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 633920400000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 634053456000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 634240908000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 634240944000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 634367952000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 634555404000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 634555440000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 634682448000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                }
                // Trace: local 635000000000000000 takes the second test here and returns
                // 634999928000000000. UtcToLocal sends that back to 635000000000000000 because it
                // lies in the 2-hour range ending at 635002884000000000.
                if (ticks < 635813424000000000L)
                {
                    if (ticks < 634869936000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 635002992000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 635184396000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 635184432000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 635317488000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 635498892000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 635498928000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 635631984000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                }
                // This block ends at the forward jump 636896016000000000 = 636895908000000000 +
                // 108000000000. Each repeated hour here shows up as a pair of tests 36000000000
                // ticks apart, such as 636133932000000000 and 636133968000000000.
                if (ticks < 636896016000000000L)
                {
                    if (ticks < 635946480000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 636133932000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 636133968000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 636260976000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 636448428000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 636448464000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 636575472000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 636762924000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 636762960000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // This block ends at 638026956000000000, where the repeated hour after UTC bound
                // 638026884000000000 begins. The next block's first test, 638026992000000000, ends
                // that hour.
                if (ticks < 638026956000000000L)
                {
                    if (ticks < 637077420000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 637077456000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 637210512000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 637391916000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 637391952000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 637525008000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 637712460000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 637712496000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 637839504000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                }
                // In this block the final return covers both the daylight readings from
                // 638789040000000000 and the repeated hour up to 638970480000000000 =
                // 638970372000000000 + 108000000000, all with 3 hours. The start of that hour has
                // no separate test.
                if (ticks < 638970480000000000L)
                {
                    if (ticks < 638026992000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 638154000000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 638341452000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 638341488000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 638474544000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 638655948000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 638655984000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 638789040000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                }
                // This block ends at a forward jump, 640047024000000000 = 640046916000000000 +
                // 108000000000.
                if (ticks < 640047024000000000L)
                {
                    if (ticks < 639103536000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 639284940000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 639284976000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 639418032000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 639605484000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 639605520000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 639732528000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 639919980000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 639920016000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                }
                // This block ends at 641184012000000000 = 641183940000000000 + 72000000000, the
                // start of a repeated hour that the next test finishes.
                if (ticks < 641184012000000000L)
                {
                    if (ticks < 640234476000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 640234512000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 640367568000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 640548972000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 640549008000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 640682064000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    if (ticks < 640863468000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 640863504000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                    if (ticks < 640996560000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                    return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                }
                // The first test here finishes the repeated hour begun at the previous block's
                // bound, at 641184048000000000. The rest of the half is checked one test at a
                // time, so a change here means inserting a bound in ascending order.
                if (ticks < 641184048000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 641311056000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                if (ticks < 641498508000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 641498544000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 641625552000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                if (ticks < 641813004000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 641813040000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
                if (ticks < 641940048000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
                return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
            }
            // This is the tail for readings at or above 642127536000000000. Trace:
            // 642500000000000000 fails 642260592000000000, 642441996000000000 and
            // 642442032000000000, passes 642575088000000000 and returns 642499928000000000.
            if (ticks < 642260592000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            if (ticks < 642441996000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
            if (ticks < 642442032000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
            if (ticks < 642575088000000000L) return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
            if (ticks < 642756492000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
            if (ticks < 642756528000000000L) return new System.DateTime(ticks - 108000000000, System.DateTimeKind.Utc);
            // Every reading from 642756528000000000 up to DateTime.MaxValue subtracts 2 hours. A
            // subtraction cannot go past the top of the tick range, and these values are far above
            // zero, so this branch needs no clamp.
            return new System.DateTime(ticks - 72000000000, System.DateTimeKind.Utc);
        }

        /// <summary>
        /// Gets the next date time where daylight savings begins or ends after the given date time.
        /// </summary>
        /// <param name="current">
        /// Current date time corresponding to <see cref="System.DateTimeKind.Utc" />.
        /// If its kind is <see cref="System.DateTimeKind.Local" />, do a conversion to UTC first.
        /// </param>
        /// <returns>The next date time corresponding to <see cref="System.DateTimeKind.Utc" />.</returns>
        System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current)
        {
            // Both Local and Unspecified values take this branch. LocalToUtc reads them as
            // wall-clock time of this converter's zone, not the machine's zone, so a reading
            // inside a repeated hour resolves to its earlier, 3-hour instant before the search
            // starts. The cast is needed because LocalToUtc is an explicit interface
            // implementation.
            if (current.Kind != System.DateTimeKind.Utc)
            {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // The search returns the smallest listed UTC bound that is strictly greater than the
            // input, so an input exactly on a bound gets the next one: 609224481360000000 fails
            // the first test and returns 609485400000000000. The listed bounds are the UtcToLocal
            // bounds where the offset actually changes. Every result is tagged Utc.
            long ticks = current.Ticks;
            if(ticks < 610707960000000000L)
            {
                // Every input below 609224481360000000, including inputs before
                // 596661921360000000, gets this first bound. The earlier UtcToLocal bound is not
                // listed because 6264 s apply on both sides of it.
                if(ticks < 609224481360000000L) return new System.DateTime(609224481360000000L, System.DateTimeKind.Utc);
                if(ticks < 609485400000000000L) return new System.DateTime(609485400000000000L, System.DateTimeKind.Utc);
                if(ticks < 609601176000000000L) return new System.DateTime(609601176000000000L, System.DateTimeKind.Utc);
                if(ticks < 609758424000000000L) return new System.DateTime(609758424000000000L, System.DateTimeKind.Utc);
                if(ticks < 609915672000000000L) return new System.DateTime(609915672000000000L, System.DateTimeKind.Utc);
                if(ticks < 610078968000000000L) return new System.DateTime(610078968000000000L, System.DateTimeKind.Utc);
                if(ticks < 610236216000000000L) return new System.DateTime(610236216000000000L, System.DateTimeKind.Utc);
                if(ticks < 610393464000000000L) return new System.DateTime(610393464000000000L, System.DateTimeKind.Utc);
                if(ticks < 610550712000000000L) return new System.DateTime(610550712000000000L, System.DateTimeKind.Utc);
                // The last return of a block yields the block's own outer bound. At this point the
                // input is known to be below that bound and at or above the previous one.
                return new System.DateTime(610707960000000000L, System.DateTimeKind.Utc);
            }
            if(ticks < 624594132000000000L)
            {
                if(ticks < 610865208000000000L) return new System.DateTime(610865208000000000L, System.DateTimeKind.Utc);
                if(ticks < 611022456000000000L) return new System.DateTime(611022456000000000L, System.DateTimeKind.Utc);
                if(ticks < 611179704000000000L) return new System.DateTime(611179704000000000L, System.DateTimeKind.Utc);
                if(ticks < 611336952000000000L) return new System.DateTime(611336952000000000L, System.DateTimeKind.Utc);
                if(ticks < 611494200000000000L) return new System.DateTime(611494200000000000L, System.DateTimeKind.Utc);
                if(ticks < 611651448000000000L) return new System.DateTime(611651448000000000L, System.DateTimeKind.Utc);
                if(ticks < 611808696000000000L) return new System.DateTime(611808696000000000L, System.DateTimeKind.Utc);
                // An input anywhere in the long 2-hour stretch that begins at 611808696000000000
                // gets 624322008000000000, even from more than 14000 days before it, because no
                // bound lies in between.
                if(ticks < 624322008000000000L) return new System.DateTime(624322008000000000L, System.DateTimeKind.Utc);
                if(ticks < 624430836000000000L) return new System.DateTime(624430836000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(624594132000000000L, System.DateTimeKind.Utc);
            }
            // Trace: UTC 625000000000000000 fails 624745368000000000 and 624902688000000000, then
            // passes 625059936000000000 and gets that bound, which is the end of the 3-hour range
            // UtcToLocal uses for it. A Local input of 625000108000000000 reaches the same answer,
            // because LocalToUtc first turns it into 625000000000000000.
            if(ticks < 626166720000000000L)
            {
                if(ticks < 624745368000000000L) return new System.DateTime(624745368000000000L, System.DateTimeKind.Utc);
                if(ticks < 624902688000000000L) return new System.DateTime(624902688000000000L, System.DateTimeKind.Utc);
                if(ticks < 625059936000000000L) return new System.DateTime(625059936000000000L, System.DateTimeKind.Utc);
                if(ticks < 625217184000000000L) return new System.DateTime(625217184000000000L, System.DateTimeKind.Utc);
                if(ticks < 625374432000000000L) return new System.DateTime(625374432000000000L, System.DateTimeKind.Utc);
                if(ticks < 625531680000000000L) return new System.DateTime(625531680000000000L, System.DateTimeKind.Utc);
                if(ticks < 625688928000000000L) return new System.DateTime(625688928000000000L, System.DateTimeKind.Utc);
                if(ticks < 625846176000000000L) return new System.DateTime(625846176000000000L, System.DateTimeKind.Utc);
                if(ticks < 626009472000000000L) return new System.DateTime(626009472000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(626166720000000000L, System.DateTimeKind.Utc);
            }
            // In this regular block the returned bounds alternate between the ends of 2-hour and
            // 3-hour ranges, and each is 157248000000000 ticks after the one before.
            if(ticks < 627739200000000000L)
            {
                if(ticks < 626323968000000000L) return new System.DateTime(626323968000000000L, System.DateTimeKind.Utc);
                if(ticks < 626481216000000000L) return new System.DateTime(626481216000000000L, System.DateTimeKind.Utc);
                if(ticks < 626638464000000000L) return new System.DateTime(626638464000000000L, System.DateTimeKind.Utc);
                if(ticks < 626795712000000000L) return new System.DateTime(626795712000000000L, System.DateTimeKind.Utc);
                if(ticks < 626952960000000000L) return new System.DateTime(626952960000000000L, System.DateTimeKind.Utc);
                if(ticks < 627110208000000000L) return new System.DateTime(627110208000000000L, System.DateTimeKind.Utc);
                if(ticks < 627267456000000000L) return new System.DateTime(627267456000000000L, System.DateTimeKind.Utc);
                if(ticks < 627424704000000000L) return new System.DateTime(627424704000000000L, System.DateTimeKind.Utc);
                if(ticks < 627581952000000000L) return new System.DateTime(627581952000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(627739200000000000L, System.DateTimeKind.Utc);
            }
            if(ticks < 629317656000000000L)
            {
                // 627982776000000000 is not listed between these two tests, so any input from
                // 627902496000000000 up to 628059672000000000 gets 628059672000000000. UtcToLocal
                // adds 2 hours on both sides of the unlisted bound.
                if(ticks < 627902496000000000L) return new System.DateTime(627902496000000000L, System.DateTimeKind.Utc);
                if(ticks < 628059672000000000L) return new System.DateTime(628059672000000000L, System.DateTimeKind.Utc);
                if(ticks < 628216920000000000L) return new System.DateTime(628216920000000000L, System.DateTimeKind.Utc);
                if(ticks < 628374168000000000L) return new System.DateTime(628374168000000000L, System.DateTimeKind.Utc);
                if(ticks < 628531416000000000L) return new System.DateTime(628531416000000000L, System.DateTimeKind.Utc);
                if(ticks < 628688664000000000L) return new System.DateTime(628688664000000000L, System.DateTimeKind.Utc);
                // 628929720000000000 is also not listed between these bounds; it is the second
                // place where the offset stays at 2 hours.
                if(ticks < 628845912000000000L) return new System.DateTime(628845912000000000L, System.DateTimeKind.Utc);
                if(ticks < 629003160000000000L) return new System.DateTime(629003160000000000L, System.DateTimeKind.Utc);
                if(ticks < 629160372000000000L) return new System.DateTime(629160372000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(629317656000000000L, System.DateTimeKind.Utc);
            }
            if(ticks < 630896292000000000L)
            {
                if(ticks < 629474868000000000L) return new System.DateTime(629474868000000000L, System.DateTimeKind.Utc);
                if(ticks < 629638200000000000L) return new System.DateTime(629638200000000000L, System.DateTimeKind.Utc);
                // The third unlisted bound, 629876664000000000, lies between these two tests, so
                // inputs from 629819604000000000 on get 629952804000000000.
                if(ticks < 629819604000000000L) return new System.DateTime(629819604000000000L, System.DateTimeKind.Utc);
                if(ticks < 629952804000000000L) return new System.DateTime(629952804000000000L, System.DateTimeKind.Utc);
                if(ticks < 630134244000000000L) return new System.DateTime(630134244000000000L, System.DateTimeKind.Utc);
                if(ticks < 630267300000000000L) return new System.DateTime(630267300000000000L, System.DateTimeKind.Utc);
                if(ticks < 630448740000000000L) return new System.DateTime(630448740000000000L, System.DateTimeKind.Utc);
                if(ticks < 630581796000000000L) return new System.DateTime(630581796000000000L, System.DateTimeKind.Utc);
                if(ticks < 630769284000000000L) return new System.DateTime(630769284000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(630896292000000000L, System.DateTimeKind.Utc);
            }
            if(ticks < 632474820000000000L)
            {
                if(ticks < 631083780000000000L) return new System.DateTime(631083780000000000L, System.DateTimeKind.Utc);
                if(ticks < 631210788000000000L) return new System.DateTime(631210788000000000L, System.DateTimeKind.Utc);
                if(ticks < 631398276000000000L) return new System.DateTime(631398276000000000L, System.DateTimeKind.Utc);
                if(ticks < 631531332000000000L) return new System.DateTime(631531332000000000L, System.DateTimeKind.Utc);
                if(ticks < 631712772000000000L) return new System.DateTime(631712772000000000L, System.DateTimeKind.Utc);
                if(ticks < 631845828000000000L) return new System.DateTime(631845828000000000L, System.DateTimeKind.Utc);
                if(ticks < 632027268000000000L) return new System.DateTime(632027268000000000L, System.DateTimeKind.Utc);
                if(ticks < 632160324000000000L) return new System.DateTime(632160324000000000L, System.DateTimeKind.Utc);
                if(ticks < 632347812000000000L) return new System.DateTime(632347812000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(632474820000000000L, System.DateTimeKind.Utc);
            }
            // Trace: UTC 633000000000000000 enters this block and fails 632662308000000000,
            // 632789316000000000 and 632976804000000000. It then passes 633103812000000000 and
            // returns that bound.
            if(ticks < 634053348000000000L)
            {
                if(ticks < 632662308000000000L) return new System.DateTime(632662308000000000L, System.DateTimeKind.Utc);
                if(ticks < 632789316000000000L) return new System.DateTime(632789316000000000L, System.DateTimeKind.Utc);
                if(ticks < 632976804000000000L) return new System.DateTime(632976804000000000L, System.DateTimeKind.Utc);
                if(ticks < 633103812000000000L) return new System.DateTime(633103812000000000L, System.DateTimeKind.Utc);
                if(ticks < 633291300000000000L) return new System.DateTime(633291300000000000L, System.DateTimeKind.Utc);
                if(ticks < 633424356000000000L) return new System.DateTime(633424356000000000L, System.DateTimeKind.Utc);
                if(ticks < 633605796000000000L) return new System.DateTime(633605796000000000L, System.DateTimeKind.Utc);
                if(ticks < 633738852000000000L) return new System.DateTime(633738852000000000L, System.DateTimeKind.Utc);
                if(ticks < 633920292000000000L) return new System.DateTime(633920292000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(634053348000000000L, System.DateTimeKind.Utc);
            }
            if(ticks < 635631876000000000L)
            {
                if(ticks < 634240836000000000L) return new System.DateTime(634240836000000000L, System.DateTimeKind.Utc);
                if(ticks < 634367844000000000L) return new System.DateTime(634367844000000000L, System.DateTimeKind.Utc);
                if(ticks < 634555332000000000L) return new System.DateTime(634555332000000000L, System.DateTimeKind.Utc);
                if(ticks < 634682340000000000L) return new System.DateTime(634682340000000000L, System.DateTimeKind.Utc);
                if(ticks < 634869828000000000L) return new System.DateTime(634869828000000000L, System.DateTimeKind.Utc);
                if(ticks < 635002884000000000L) return new System.DateTime(635002884000000000L, System.DateTimeKind.Utc);
                if(ticks < 635184324000000000L) return new System.DateTime(635184324000000000L, System.DateTimeKind.Utc);
                if(ticks < 635317380000000000L) return new System.DateTime(635317380000000000L, System.DateTimeKind.Utc);
                if(ticks < 635498820000000000L) return new System.DateTime(635498820000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(635631876000000000L, System.DateTimeKind.Utc);
            }
            // When a bound where the offset changes is added to UtcToLocal, it has to be added
            // here too, in ascending order. Otherwise inputs before it are sent straight to the
            // change after it.
            if(ticks < 637210404000000000L)
            {
                if(ticks < 635813316000000000L) return new System.DateTime(635813316000000000L, System.DateTimeKind.Utc);
                if(ticks < 635946372000000000L) return new System.DateTime(635946372000000000L, System.DateTimeKind.Utc);
                if(ticks < 636133860000000000L) return new System.DateTime(636133860000000000L, System.DateTimeKind.Utc);
                if(ticks < 636260868000000000L) return new System.DateTime(636260868000000000L, System.DateTimeKind.Utc);
                if(ticks < 636448356000000000L) return new System.DateTime(636448356000000000L, System.DateTimeKind.Utc);
                if(ticks < 636575364000000000L) return new System.DateTime(636575364000000000L, System.DateTimeKind.Utc);
                if(ticks < 636762852000000000L) return new System.DateTime(636762852000000000L, System.DateTimeKind.Utc);
                if(ticks < 636895908000000000L) return new System.DateTime(636895908000000000L, System.DateTimeKind.Utc);
                if(ticks < 637077348000000000L) return new System.DateTime(637077348000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(637210404000000000L, System.DateTimeKind.Utc);
            }
            if(ticks < 638788932000000000L)
            {
                if(ticks < 637391844000000000L) return new System.DateTime(637391844000000000L, System.DateTimeKind.Utc);
                if(ticks < 637524900000000000L) return new System.DateTime(637524900000000000L, System.DateTimeKind.Utc);
                if(ticks < 637712388000000000L) return new System.DateTime(637712388000000000L, System.DateTimeKind.Utc);
                if(ticks < 637839396000000000L) return new System.DateTime(637839396000000000L, System.DateTimeKind.Utc);
                if(ticks < 638026884000000000L) return new System.DateTime(638026884000000000L, System.DateTimeKind.Utc);
                if(ticks < 638153892000000000L) return new System.DateTime(638153892000000000L, System.DateTimeKind.Utc);
                if(ticks < 638341380000000000L) return new System.DateTime(638341380000000000L, System.DateTimeKind.Utc);
                if(ticks < 638474436000000000L) return new System.DateTime(638474436000000000L, System.DateTimeKind.Utc);
                if(ticks < 638655876000000000L) return new System.DateTime(638655876000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(638788932000000000L, System.DateTimeKind.Utc);
            }
            // Trace: UTC 639500000000000000 fails the bounds from 638970372000000000 through
            // 639417924000000000, passes 639605412000000000 and returns it.
            if(ticks < 640367460000000000L)
            {
                if(ticks < 638970372000000000L) return new System.DateTime(638970372000000000L, System.DateTimeKind.Utc);
                if(ticks < 639103428000000000L) return new System.DateTime(639103428000000000L, System.DateTimeKind.Utc);
                if(ticks < 639284868000000000L) return new System.DateTime(639284868000000000L, System.DateTimeKind.Utc);
                if(ticks < 639417924000000000L) return new System.DateTime(639417924000000000L, System.DateTimeKind.Utc);
                if(ticks < 639605412000000000L) return new System.DateTime(639605412000000000L, System.DateTimeKind.Utc);
                if(ticks < 639732420000000000L) return new System.DateTime(639732420000000000L, System.DateTimeKind.Utc);
                if(ticks < 639919908000000000L) return new System.DateTime(639919908000000000L, System.DateTimeKind.Utc);
                if(ticks < 640046916000000000L) return new System.DateTime(640046916000000000L, System.DateTimeKind.Utc);
                if(ticks < 640234404000000000L) return new System.DateTime(640234404000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(640367460000000000L, System.DateTimeKind.Utc);
            }
            if(ticks < 641939940000000000L)
            {
                if(ticks < 640548900000000000L) return new System.DateTime(640548900000000000L, System.DateTimeKind.Utc);
                if(ticks < 640681956000000000L) return new System.DateTime(640681956000000000L, System.DateTimeKind.Utc);
                if(ticks < 640863396000000000L) return new System.DateTime(640863396000000000L, System.DateTimeKind.Utc);
                if(ticks < 640996452000000000L) return new System.DateTime(640996452000000000L, System.DateTimeKind.Utc);
                if(ticks < 641183940000000000L) return new System.DateTime(641183940000000000L, System.DateTimeKind.Utc);
                if(ticks < 641310948000000000L) return new System.DateTime(641310948000000000L, System.DateTimeKind.Utc);
                if(ticks < 641498436000000000L) return new System.DateTime(641498436000000000L, System.DateTimeKind.Utc);
                if(ticks < 641625444000000000L) return new System.DateTime(641625444000000000L, System.DateTimeKind.Utc);
                if(ticks < 641812932000000000L) return new System.DateTime(641812932000000000L, System.DateTimeKind.Utc);
                return new System.DateTime(641939940000000000L, System.DateTimeKind.Utc);
            }
            // This is the tail after 641939940000000000, checked one bound at a time, with the
            // same strict comparison as the blocks.
            if(ticks < 642127428000000000L) return new System.DateTime(642127428000000000L, System.DateTimeKind.Utc);
            if(ticks < 642260484000000000L) return new System.DateTime(642260484000000000L, System.DateTimeKind.Utc);
            if(ticks < 642441924000000000L) return new System.DateTime(642441924000000000L, System.DateTimeKind.Utc);
            if(ticks < 642574980000000000L) return new System.DateTime(642574980000000000L, System.DateTimeKind.Utc);
            if(ticks < 642756420000000000L) return new System.DateTime(642756420000000000L, System.DateTimeKind.Utc);
            // This return is reached for any input at or after 642756420000000000, including
            // inputs later than the returned value, so the result is not always after the input.
            // 642815064000000000 equals (6216818400 + 58064688000) × 10^7, the last entry of
            // InitializeUtcThresholds. UtcToLocal has no bound at this value and adds 2 hours on
            // both sides of it.
            return new System.DateTime(642815064000000000L, System.DateTimeKind.Utc); // last DST transition
        }

        #endregion

        #region Implementation of ITimeZoneThresholdInfoProvider

        /// <summary>
        /// Gets the UTC threshold information.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() 
        {
            // This is double-checked initialization. The unlocked test skips the lock once the
            // list exists, and the second test inside the lock stops a thread that waited for the
            // lock from building the list again. The cache is an instance field, so each converter
            // instance builds its own copy even though InitializeUtcThresholds is static.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // After the first call, every caller on this instance gets the same ReadOnlyCollection
            // object.
            return _utcThresholds;
        }

        /// <summary>
        /// Initializes the UTC threshold information.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() 
        {
            // Each threshold is a count of seconds. Adding 58064688000 and multiplying by 10^7
            // gives the matching UtcToLocal tick bound. The entry's offset is the one UtcToLocal
            // applies just below that bound, so each value closes the period that uses its offset.
            // The entries are in ascending order, like the tick tables, and each entry gets its
            // own fresh offset list, so no two entries share one.
            List<ITimeZoneThreshold> result = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> list = new List<ITimeZoneOffset>();
            // The 6264 s here is the same 62640000000-tick offset that UtcToLocal adds below its
            // first bound.
            list.Add(new TimeZoneOffset(6264, @"LMT"));
            // Trace: (1601504136 + 58064688000) × 10^7 = 596661921360000000, the first bound in
            // UtcToLocal.
            ITimeZoneThreshold item = new TimeZoneThreshold(1601504136, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(6264, @"BMT"));
            // (2857760136 + 58064688000) × 10^7 = 609224481360000000, where UtcToLocal moves from
            // 6264 s to 2 hours. Across the previous entry's threshold the offset stays the same.
            item = new TimeZoneThreshold(2857760136, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 2883852000 maps to 609485400000000000, the end of the first 2-hour range.
            item = new TimeZoneThreshold(2883852000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // This is the first 3-hour entry; 2895429600 maps to 609601176000000000. From here on,
            // EET-2 and EEST-3 entries alternate, one for each UtcToLocal range.
            item = new TimeZoneThreshold(2895429600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(2911154400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(2926879200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(2943208800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(2958933600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(2974658400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(2990383200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3006108000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(3021832800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3037557600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(3053282400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3069007200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(3084732000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3100456800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(3116181600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // The gap from 3116181600 to 4367512800 is 1251331200 s. UtcToLocal treats this same
            // stretch as a single 2-hour range, and GetNextDSTChange covers it in a single step.
            item = new TimeZoneThreshold(4367512800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4378395600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4394725200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4409848800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4425580800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4441305600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4457030400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4472755200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4488480000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4504204800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4519929600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4536259200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4551984000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4567708800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4583433600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4599158400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4614883200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4630608000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4646332800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4662057600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4677782400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4693507200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4709232000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4725561600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // This EET-2 entry and the next carry the same 7200 s. The threshold between them,
            // 4733589600 (627982776000000000 ticks), is not an offset change, and GetNextDSTChange
            // does not list it.
            item = new TimeZoneThreshold(4733589600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4741279200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4757004000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4772728800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4788453600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4804178400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4819903200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // This is the second pair of consecutive EET-2 entries. 4828284000 maps to
            // 628929720000000000, which UtcToLocal uses as a block's outer bound with 2 hours on
            // both sides.
            item = new TimeZoneThreshold(4828284000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4835628000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4851349200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4867077600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4882798800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4899132000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4917272400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // This is the third pair of consecutive EET-2 entries; 4922978400 maps to
            // 629876664000000000.
            item = new TimeZoneThreshold(4922978400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4930592400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // The EEST-3 period closing at 4948736400 began at 4930592400, so it lasts 18144000 s
            // (210 days), the same span seen in UtcToLocal for its 3-hour ranges from this point
            // on.
            item = new TimeZoneThreshold(4948736400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4962042000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4980186000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4993491600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5012240400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5024941200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5043690000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5056390800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5075139600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5088445200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5106589200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5119894800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5138038800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5151344400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // The EEST-3 period closing at 5012240400 began at 4993491600, so it lasts 18748800 s
            // (217 days). The span differs from the period before, so consecutive thresholds are
            // not a fixed distance apart.
            item = new TimeZoneThreshold(5170093200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5182794000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5201542800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5214243600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5232992400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5245693200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5264442000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5277747600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5295891600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5309197200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5327341200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5340646800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5359395600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5372096400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5390845200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5403546000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5422294800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5435600400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5453744400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5467050000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5485194000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5498499600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5516643600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5529949200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5548698000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // The EET-2 period closing at 5561398800 began at 5548698000, so it lasts 12700800 s
            // (147 days). The EEST-3 period after it spans 18748800 s, so no single step
            // reproduces the thresholds.
            item = new TimeZoneThreshold(5561398800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5580147600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5592848400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5611597200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5624902800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5643046800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5656352400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5674496400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5687802000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5706550800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5719251600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5738000400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5750701200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5769450000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5782755600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5800899600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5814205200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5832349200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5845654800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5863798800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5877104400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5895853200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5908554000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5927302800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5940003600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5958752400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5972058000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5990202000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6003507600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6021651600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6034957200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6053706000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6066406800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6085155600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6097856400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6116605200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6129306000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6148054800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6161360400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6179504400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6192810000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6210954000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // The last entry, 6216818400, maps to 642815064000000000, the fixed final value of
            // GetNextDSTChange. Beyond 6210954000 (642756420000000000 ticks), UtcToLocal already
            // adds 2 hours and has no further bound.
            item = new TimeZoneThreshold(6216818400, list);
            result.Add(item);
            // The ReadOnlyCollection wraps result, so callers cannot add or remove entries through
            // the returned list, and the List object itself is never handed out.
            return new ReadOnlyCollection<ITimeZoneThreshold>(result);
        }

        /// <summary>
        /// Gets the local threshold information.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() 
        {
            // This uses the same double-checked pattern as GetUtcThresholds, but on a separate
            // lock and field. Building the local list therefore never waits for the UTC list, and
            // the reverse also holds.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Initializes the local threshold information.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            // Each value places a UTC threshold on the wall clock. A single-offset value is the
            // UTC threshold plus the offset in effect after it, so it closes its period as
            // LocalToUtc sees it. After each EEST-3 entry, an extra entry holding both offsets
            // covers the hour the clock shows twice, and it ends at the UTC threshold plus 10800
            // s. EEST-3 is listed first, which is the offset LocalToUtc applies in that hour.
            // Values map to LocalToUtc bounds by adding 58064688000 and multiplying by 10^7.
            List<ITimeZoneThreshold> result = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(6264, @"LMT"));
            // 1601510400 = 1601504136 + 6264. It maps to 596661984000000000, the first LocalToUtc
            // bound.
            ITimeZoneThreshold item = new TimeZoneThreshold(1601510400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(6264, @"BMT"));
            // 2857767336 = 2857760136 + 7200. Readings from 2857766400 (2857760136 + 6264) up to
            // this value never occur, because the clock jumps 936 s. This BMT entry covers them,
            // just as LocalToUtc's BMT branch does.
            item = new TimeZoneThreshold(2857767336, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 2883862800 = 2883852000 + 10800. The hour just before it, starting at 2883859200, is
            // skipped on the clock, yet it still falls under this EET-2 entry.
            item = new TimeZoneThreshold(2883862800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 2895436800 = 2895429600 + 7200. It is the first reading that could also belong to
            // EET-2.
            item = new TimeZoneThreshold(2895436800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            // This entry holds two offsets for [2895436800, 2895440400), because both readings
            // exist in that hour. EEST-3 comes first, and it is the offset LocalToUtc subtracts
            // there to pick the earlier instant.
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 2895440400 = 2895429600 + 10800, exactly one hour after the previous value.
            item = new TimeZoneThreshold(2895440400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 2911165200 = 2911154400 + 10800. This single EET-2 entry covers both the ordinary
            // 2-hour readings and the skipped hour [2911161600, 2911165200).
            item = new TimeZoneThreshold(2911165200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(2926886400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(2926890000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(2943219600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(2958940800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(2958944400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(2974669200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(2990390400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(2990394000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3006118800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(3021840000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3021843600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3037568400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(3053289600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3053293200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3069018000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(3084739200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3084742800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3100467600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(3116188800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(3116192400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4367523600 = 4367512800 + 10800. It closes the long EET-2 stretch, matching the
            // LocalToUtc bound 624322116000000000.
            item = new TimeZoneThreshold(4367523600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4378402800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4378406400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4394736000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4409856000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4409859600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4425591600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4441312800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4441316400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4457041200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4472762400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4472766000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4488490800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4504212000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4504215600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4519940400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4536266400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4536270000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4551994800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4567716000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4567719600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4583444400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4599165600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4599169200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4614894000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4630615200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4630618800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4646343600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4662064800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4662068400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4677793200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4693514400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4693518000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4709242800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4725568800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4725572400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4733596800 = 4733589600 + 7200. The offset does not change here, so no two-offset
            // entry or skipped hour appears, and the next entry is EET-2 again.
            item = new TimeZoneThreshold(4733596800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // 4741290000 = 4741279200 + 10800, the usual local end of a 2-hour period before a
            // forward jump.
            item = new TimeZoneThreshold(4741290000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4757011200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4757014800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4772739600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4788460800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4788464400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4804189200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4819910400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4819914000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // This is the second pair of EET-2 entries with the same offset. 4828291200 and
            // 4835638800 are 4828284000 + 7200 and 4835628000 + 10800.
            item = new TimeZoneThreshold(4828291200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4835638800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4851356400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4851360000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4867088400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4882806000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4882809600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4899142800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4917279600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4917283200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // This is the third pair: 4922985600 = 4922978400 + 7200 and 4930603200 = 4930592400 +
            // 10800.
            item = new TimeZoneThreshold(4922985600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4930603200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            // 4948743600 = 4948736400 + 7200, and the two-offset entry after it ends at 4948747200
            // = 4948736400 + 10800. In this list every two-offset entry is one hour wide.
            item = new TimeZoneThreshold(4948743600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4948747200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4962052800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(4980193200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4980196800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(4993502400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5012247600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5012251200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5024952000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5043697200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5043700800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5056401600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5075146800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5075150400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5088456000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5106596400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5106600000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5119905600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5138046000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5138049600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5151355200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5170100400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5170104000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5182804800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5201550000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5201553600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5214254400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5232999600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5233003200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5245704000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5264449200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5264452800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5277758400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5295898800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5295902400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5309208000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5327348400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5327352000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5340657600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5359402800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5359406400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5372107200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5390852400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5390856000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5403556800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5422302000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5422305600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5435611200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5453751600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5453755200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5467060800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5485201200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5485204800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5498510400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5516650800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5516654400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5529960000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5548705200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5548708800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5561409600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5580154800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5580158400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5592859200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5611604400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5611608000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5624913600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5643054000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5643057600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5656363200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5674503600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5674507200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5687812800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5706558000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5706561600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5719262400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5738007600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5738011200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5750712000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5769457200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5769460800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5782766400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5800906800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5800910400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5814216000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5832356400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5832360000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5845665600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5863806000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5863809600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5877115200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5895860400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5895864000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5908564800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5927310000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5927313600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5940014400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5958759600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5958763200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5972068800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(5990209200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(5990212800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6003518400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6021658800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6021662400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6034968000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6053713200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6053716800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6066417600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6085162800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6085166400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6097867200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6116612400, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6116616000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6129316800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6148062000, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6148065600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6161371200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6179511600, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6179515200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6192820800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            item = new TimeZoneThreshold(6210961200, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(10800, @"EEST-3"));
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            item = new TimeZoneThreshold(6210964800, list);
            result.Add(item);
            list = new List<ITimeZoneOffset>();
            list.Add(new TimeZoneOffset(7200, @"EET-2"));
            // The last entry is 6216825600 = 6216818400 + 7200. No entry follows it, so this list,
            // like the UTC list, stops at the instant GetNextDSTChange returns last.
            item = new TimeZoneThreshold(6216825600, list);
            result.Add(item);
            // The result is wrapped read-only in the same way as the UTC list, so callers cannot
            // change the entries through it.
            return new ReadOnlyCollection<ITimeZoneThreshold>(result);
        }

        /// <summary>
        /// Gets the time zone threshold information.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // The value is built once per instance under _lockInfoObj, with the same
                // double-checked pattern as the threshold lists. The constructor receives this
                // converter itself rather than either list.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }

        /// <summary>
        /// The lock objects are private and readonly, so no outside code can lock on them. Each one
        /// guards exactly one cache field.
        /// </summary>
        private readonly Object _lockUtcObj = new Object();
        /// <summary>
        /// This field stays null until GetUtcThresholds first runs. After that it holds the
        /// collection built by InitializeUtcThresholds and is never reassigned.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        private readonly Object _lockLocalObj = new Object();
        /// <summary>
        /// This field stays null until GetLocalThresholds first runs, and after that it never
        /// changes.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        private readonly Object _lockInfoObj = new Object();
        /// <summary>
        /// This field stays null until ThresholdInfo is first read, and after that it holds the
        /// single TimeZoneThresholdInfo for this instance.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        #endregion
    }
}
