/*
 * Turns a UTC instant into Europe/Rome wall-clock time. It tests the instant's tick count against
 * literal boundaries in ascending order and adds the offset that holds in the matching range. The
 * boundaries form a two-level search: a top-level test picks a block of mostly ten consecutive
 * ranges, and a short linear chain inside that block picks the range. Only three offsets occur: 49
 * minutes 56 seconds before the earliest boundaries, then one or two hours. The ID and name
 * properties return fixed strings, and the conversion reads nothing but its argument, so calls
 * need no set-up order and no locking.
 */
using System;
using System.Collections.Generic;
using DorroRio;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Converts time between <see cref="DateTimeKind.Utc"/> and Europe/Rome time zones.
    /// </summary>
    internal sealed partial class Converter166 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Declared as IReadOnlyList, so code holding this reference can index and enumerate the
        /// thresholds but cannot add, remove or replace entries through it.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Holds the same changes keyed by local wall-clock time. A local time can fall in a gap or
        /// an overlap at a change, so it needs its own boundaries.
        /// </summary>
        /// <summary>
        /// Holds the info object that this class returns through ITimeZoneThresholdInfoProvider.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <summary>
        /// The unique Time Zone ID
        /// </summary>
        public string TimeZoneId
        {
            // The ID is the string "166", not a number, so callers matching on it must compare
            // strings. Each call returns the same literal.
            get { return "166"; }
        }

        /// <summary>
        /// The Time Zone Name
        /// </summary>
        public string TimeZoneName
        {
            // A fixed string that the conversion below never reads, so the offsets returned do not
            // depend on this value.
            get { return "Europe/Rome"; }
        }


        #region --- Converting ---
        /// <summary>
        /// Convert the specified <see cref="DateTimeKind.Utc" /> time to <see cref="DateTimeKind.Unspecified" /> Europe/Rome time.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Reads only Ticks, which ignores Kind, so a Local or Unspecified argument is treated
            // as if it were already UTC, with no conversion and no exception. As an explicit
            // interface implementation, the method is reachable only through an ITimeConverter
            // reference. Each return adds a fixed offset in ticks, at 10,000,000 ticks per second:
            // 36000000000 is one hour, 72000000000 is two hours and 29960000000 is 49 minutes 56
            // seconds.
            long binaryUtc = utc.Ticks;
            
            // This top-level split sends values below the boundary into the older blocks, which
            // are nested one level deeper, and values at or above it on to the later blocks. Every
            // test in the method uses strict less-than, so a value equal to a boundary belongs to
            // the range that starts there.
            if (binaryUtc < 631398276000000000L)
            {
                // First nested block, for values below 605500668000000000. Tests inside a block
                // run in ascending order and the first one that passes wins, so the block's final
                // return covers everything from its last inner boundary up to the block's own
                // bound. A new boundary must go into the block whose range holds it, in order;
                // placed out of order, a later test could never be reached.
                if (binaryUtc < 605500668000000000L)
                {
                    // This earliest range also takes every value down to DateTime.MinValue. All
                    // offsets in the method are positive, so even tick 0 yields a valid result,
                    // 29960000000.
                    if (binaryUtc < 588764994040000000L)
                    {
                        // The result is marked Unspecified, so it makes no claim to be UTC or
                        // machine-local time. DateTime.ToUniversalTime treats an Unspecified value
                        // as machine-local, so it cannot turn this result back into the original
                        // instant.
                        return new DateTime(binaryUtc + 29960000000L, DateTimeKind.Unspecified);
                    }
                    
                    // Same 29960000000-tick offset as the branch above, so the result runs on
                    // without a jump across 588764994040000000; that boundary itself maps to
                    // 588765024000000000.
                    if (binaryUtc < 597320322040000000L)
                    {
                        return new DateTime(binaryUtc + 29960000000L, DateTimeKind.Unspecified);
                    }
                    
                    // One hour for [597320322040000000, 604447452000000000). At the lower boundary
                    // the offset grows by 6040000000 ticks (10 minutes 4 seconds), so local times
                    // in that stretch are never produced. One tick earlier maps to
                    // 597320351999999999, and the boundary maps to 597320358040000000.
                    if (binaryUtc < 604447452000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // The offset rises from one hour to two at 604447452000000000. One tick
                    // earlier gives 604447487999999999 and the boundary gives 604447524000000000,
                    // so one hour of local times is skipped and never returned.
                    if (binaryUtc < 604551132000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // The offset falls back to one hour at 604551132000000000. One tick earlier
                    // gives 604551203999999999, while the boundary gives 604551168000000000. Each
                    // local value from 604551168000000000 to 604551203999999999 is therefore
                    // returned for two different UTC inputs, and a local result alone cannot tell
                    // which of them produced it.
                    if (binaryUtc < 604708380000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // From here to the end of the block the offset alternates at every boundary.
                    // Ranges ending at 604865628000000000, 605186172000000000 and the block bound
                    // get two hours, and those between get one hour.
                    if (binaryUtc < 604865628000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 605004732000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 605186172000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 605313180000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // Takes [605313180000000000, 605500668000000000) at two hours. The outer test
                    // already capped the value, so no upper check is needed here.
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                // Second block, [605500668000000000, 613545444000000000). For example,
                // 605600000000000000 fails the first outer test, passes this one and the first
                // inner test, and becomes 605636000000000000.
                if (binaryUtc < 613545444000000000L)
                {
                    if (binaryUtc < 605645820000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 605803068000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // This one-hour range spans 6228576000000000 ticks, from 605803068000000000 to
                    // 612031644000000000, with no two-hour range inside it. A boundary added in
                    // that span belongs here, before this test.
                    if (binaryUtc < 612031644000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // Two hours from 612031644000000000 to 612783396000000000, a stretch of
                    // 751752000000000 ticks and far longer than the other two-hour ranges in this
                    // block.
                    if (binaryUtc < 612783396000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 612910404000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 613073700000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 613230948000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 613307736000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // Same two-hour offset as the branch above, so crossing 613307736000000000
                    // changes nothing in the result; that value maps to 613307808000000000 either
                    // way.
                    if (binaryUtc < 613375164000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // One hour for values from 613375164000000000 up to the block bound
                    // 613545444000000000. The next block opens with two hours, so that bound is
                    // itself a change point.
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                // Third block, [613545444000000000, 620535996000000000). For example,
                // 614000000000000000 fails the tests at 613688796000000000 and 613846980000000000,
                // passes the one at 614022372000000000 and becomes 614072000000000000.
                if (binaryUtc < 620535996000000000L)
                {
                    if (binaryUtc < 613688796000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 613846980000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 614022372000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 614161404000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 614336796000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 614463876000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 614651364000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // One hour over the long stretch [614651364000000000, 620215452000000000),
                    // with no change inside it.
                    if (binaryUtc < 620215452000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 620324280000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // One hour for [620324280000000000, 620535996000000000). The next block opens
                    // with two hours, so the block bound is a change point.
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                // Fourth block, [620535996000000000, 622114524000000000). Here the two-hour ranges
                // are the shorter ones: the first lasts 102780000000000 ticks, and the one-hour
                // range after it lasts 211716000000000.
                if (binaryUtc < 622114524000000000L)
                {
                    if (binaryUtc < 620638776000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 620850492000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // For example, 620900000000000000 fails the two tests above, passes this one
                    // and becomes 620972000000000000.
                    if (binaryUtc < 620953272000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 621171036000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 621273816000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 621485532000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 621588312000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 621793980000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 621902844000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                // Fifth block, [622114524000000000, 623687004000000000). It strictly alternates:
                // the first, third, fifth, seventh and ninth ranges get two hours and the rest get
                // one.
                if (binaryUtc < 623687004000000000L)
                {
                    if (binaryUtc < 622223352000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 622435068000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 622537848000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 622743516000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 622852344000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 623064060000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 623166876000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 623378556000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 623481372000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                // Sixth block, [623687004000000000, 625059972000000000). It breaks the strict
                // alternation once, where two one-hour branches sit next to each other.
                if (binaryUtc < 625059972000000000L)
                {
                    if (binaryUtc < 623795868000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 624007548000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 624116412000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 624322044000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 624430908000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 624511260000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // Same one-hour offset as the branch above, so crossing 624511260000000000
                    // changes nothing; that value maps to 624547260000000000 from either side.
                    if (binaryUtc < 624594276000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 624745476000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 624902724000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    // Two hours for [624902724000000000, 625059972000000000); the next block
                    // begins with one hour.
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                // Seventh block, [625059972000000000, 626638500000000000). Most ranges here, both
                // one-hour and two-hour, are exactly 157248000000000 ticks long. The exception is
                // the two-hour range [625846212000000000, 626009508000000000), at 163296000000000.
                if (binaryUtc < 626638500000000000L)
                {
                    if (binaryUtc < 625217220000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 625374468000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 625531716000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 625688964000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 625846212000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 626009508000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 626166756000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 626324004000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 626481252000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                // Eighth block, [626638500000000000, 628217028000000000), alternating and starting
                // with one hour. For example, 627000000000000000 fails the two tests before the
                // one at 627110244000000000, passes it and becomes 627036000000000000.
                if (binaryUtc < 628217028000000000L)
                {
                    if (binaryUtc < 626795748000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 626952996000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 627110244000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 627267492000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 627424740000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 627581988000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 627739236000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 627902532000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 628059780000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                // Ninth block, [628217028000000000, 629819748000000000), again alternating from
                // one hour. Its last return gives two hours up to the block bound.
                if (binaryUtc < 629819748000000000L)
                {
                    if (binaryUtc < 628374276000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 628531524000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 628688772000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 628846020000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 629003268000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 629160516000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 629317764000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 629475012000000000L)
                    {
                        return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                    }
                    
                    if (binaryUtc < 629638308000000000L)
                    {
                        return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                    }
                    
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                // The rest of the first top-level half, [629819748000000000, 631398276000000000),
                // is a flat chain of tests rather than a nested block. It starts with one hour and
                // alternates.
                if (binaryUtc < 629952804000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 630134244000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 630267300000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 630448740000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 630581796000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 630769284000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 630896292000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 631083780000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 631210788000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                // Two hours from 631210788000000000 up to the top-level bound 631398276000000000,
                // which the first test in the method already enforced.
                return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
            }
            
            // The second top-level half holds blocks of ten ranges, each with one hour first and
            // two hours last, and most of them span 1578528000000000 ticks. For example,
            // 631398276000000000 fails the top-level test, passes this one and the next, and
            // becomes 631398312000000000.
            if (binaryUtc < 632976804000000000L)
            {
                // The one-hour range [631398276000000000, 631531332000000000) is followed by a
                // two-hour range lasting 181440000000000 ticks, then a one-hour range of
                // 133056000000000.
                if (binaryUtc < 631531332000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 631712772000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 631845828000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 632027268000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 632160324000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 632347812000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 632474820000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 632662308000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 632789316000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                // Two hours up to 632976804000000000. As in every block, the last branch needs no
                // upper test of its own.
                return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
            }
            
            // Block [632976804000000000, 634555332000000000). For example, 633000000000000000
            // passes the first test and becomes 633036000000000000.
            if (binaryUtc < 634555332000000000L)
            {
                if (binaryUtc < 633103812000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 633291300000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 633424356000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 633605796000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 633738852000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 633920292000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 634053348000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 634240836000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 634367844000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
            }
            
            // Block [634555332000000000, 636133860000000000). At a change, 634682340000000000
            // fails the test here and passes the next, so it gets two hours and maps to
            // 634682412000000000. One tick earlier maps to 634682375999999999, so an hour of local
            // time is skipped.
            if (binaryUtc < 636133860000000000L)
            {
                if (binaryUtc < 634682340000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 634869828000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 635002884000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 635184324000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 635317380000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 635498820000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 635631876000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 635813316000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 635946372000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
            }
            
            // Block [636133860000000000, 637712388000000000). At a change back, 636448356000000000
            // maps to 636448392000000000 with one hour, while one tick earlier maps to
            // 636448427999999999 with two. Each local value in between therefore comes from two
            // UTC inputs.
            if (binaryUtc < 637712388000000000L)
            {
                if (binaryUtc < 636260868000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 636448356000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 636575364000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 636762852000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 636895908000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 637077348000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 637210404000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 637391844000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 637524900000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
            }
            
            // Block [637712388000000000, 639284868000000000). It spans 1572480000000000 ticks,
            // shorter than the 1578528000000000 of the blocks on either side.
            if (binaryUtc < 639284868000000000L)
            {
                if (binaryUtc < 637839396000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 638026884000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 638153892000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 638341380000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 638474436000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 638655876000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 638788932000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 638970372000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 639103428000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
            }
            
            // Block [639284868000000000, 640863396000000000). For example, 639500000000000000
            // fails the first test, passes the one at 639605412000000000 and becomes
            // 639572000000000000.
            if (binaryUtc < 640863396000000000L)
            {
                if (binaryUtc < 639417924000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 639605412000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 639732420000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 639919908000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 640046916000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 640234404000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 640367460000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 640548900000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 640681956000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
            }
            
            // Last nested block, [640863396000000000, 642441924000000000), with the same
            // alternation starting from one hour.
            if (binaryUtc < 642441924000000000L)
            {
                if (binaryUtc < 640996452000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 641183940000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 641310948000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 641498436000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 641625444000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 641812932000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 641939940000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 642127428000000000L)
                {
                    return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
                }
                
                if (binaryUtc < 642260484000000000L)
                {
                    return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
                }
                
                // Two hours from 642260484000000000 to 642441924000000000.
                return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
            }
            
            // Past the last block, the final boundaries are tested flat: values below
            // 642574980000000000 get one hour.
            if (binaryUtc < 642574980000000000L)
            {
                return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
            }
            
            // Two hours for [642574980000000000, 642756420000000000), the last two-hour range in
            // the method.
            if (binaryUtc < 642756420000000000L)
            {
                return new DateTime(binaryUtc + 72000000000L, DateTimeKind.Unspecified);
            }
            
            // Every value from 642756420000000000 upward gets one hour, with no further boundary.
            // For an input within one hour of DateTime.MaxValue, the sum exceeds
            // DateTime.MaxValue.Ticks and the DateTime constructor throws
            // ArgumentOutOfRangeException.
            return new DateTime(binaryUtc + 36000000000L, DateTimeKind.Unspecified);
        }
        #endregion --- Converting ---
    }
}
