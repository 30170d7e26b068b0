/*
 * Converts instants between UTC and this zone's wall-clock time, and reports when the zone's UTC
 * offset next changes. All three operations work from tick boundaries written directly into chains
 * of comparisons. UtcToLocal adds a fixed tick offset chosen by where the input falls. LocalToUtc
 * subtracts one, choosing it against the same boundaries shifted into local time. GetNextDSTChange
 * returns the first UTC boundary after its input, converting a non-UTC input through LocalToUtc
 * first. The same history is also published as two lists of threshold entries, one keyed in UTC
 * and one in local time, each built on first request and cached in a field guarded by its own
 * lock.
 */
namespace DorroRio.TimeZone
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Utility class to convert between Utc and local DateTime values of this time zone.
    /// </summary>
    internal sealed class Converter107 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Does no work. The three conversion methods keep no instance state, and every cached
        /// field below starts null and is filled only when its member is first read. Constructing
        /// an instance is therefore cheap, and the large threshold lists are built only if a caller
        /// asks for them.
        /// </summary>
        public Converter107()
        {
        }

        /// <summary>
        /// Taken only while _utcThresholds is still null. It is a private object, so no outside
        /// code can lock on it. Each cache has its own lock, so a thread building the UTC list
        /// never waits on a thread building the local list or the info object.
        /// </summary>
        private readonly object _lockUtcObj = new object();

        /// <summary>
        /// Guards the one-time build of _localThresholds in the same way _lockUtcObj guards the UTC
        /// list. Because the two locks differ, both lists can be built at the same time on separate
        /// threads.
        /// </summary>
        private readonly object _lockLocalObj = new object();

        /// <summary>
        /// Guards only the creation of _infoObj. Creating it therefore never waits on, or holds up,
        /// a build of either threshold list.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        #region instance

        /// <summary>
        /// Null until GetUtcThresholds first runs. From then on it holds the read-only collection
        /// returned by InitializeUtcThresholds for the life of the instance. Nothing in this class
        /// resets it, so every later call returns that same object.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

        /// <summary>
        /// Has the same lifecycle as _utcThresholds but is filled from InitializeLocalThresholds by
        /// GetLocalThresholds. The two caches are independent, so one can be built while the other
        /// stays null.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

        /// <summary>
        /// Null until ThresholdInfo is first read. Afterwards it holds the single
        /// TimeZoneThresholdInfo built for this instance, which ThresholdInfo returns on every
        /// later read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;


        #endregion

        #region ITimeConverter


        /// <summary>
        /// Gets the Epic-defined id of this time zone.
        /// </summary>
        public string TimeZoneId => "107";

        /// <summary>
        /// Gets the name of this time zone.
        /// </summary>
        public string TimeZoneName => "Asia/Baku";
        
        /// <summary>
        /// Converts from a Utc point in time as a DateTime object to a local DateTime object.
        /// </summary>
        /// <param name="utc">The Utc point in time to convert, as a DateTime object.</param>
        /// <returns>A DateTime object of the same point in time in this current time zone.</returns>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // The input's Kind is never checked: its ticks are read as a UTC instant whatever Kind
            // it carries, and every result is built with DateTimeKind.Unspecified. Offsets are
            // counted at 10,000,000 ticks per second, so 144000000000 is 14,400 s or 4 h,
            // 180000000000 is 5 h and 108000000000 is 3 h. The outer chain narrows the input to a
            // block of boundaries and the inner chain picks the range inside it. A lookup
            // therefore walks two short chains instead of testing every boundary in turn.
            long utcTicks = utc.Ticks;

            // Each test is a strict less-than, so an instant exactly on a boundary belongs to the
            // range after it. Each outer limit is also the upper end of the inner else branch
            // below it, and the next outer block starts there. Adding or moving a boundary means
            // changing the inner chain and, at a block edge, this outer limit as well. Every value
            // must stay ascending so that no range is skipped.
            if (utcTicks < 626009400000000000)
            {
                // Worked case: utcTicks 606944328359999999 takes this branch and gains
                // 119640000000 ticks. 606944328360000000 fails the test and falls to the 3 h
                // branch, giving 606944436360000000. That result is exactly the first bound
                // LocalToUtc tests against, and LocalToUtc maps it back to 606944328360000000, so
                // the two methods agree at this switch.
                if (utcTicks < 606944328360000000)
                {
                    // Applies the same 119640000000 ticks as the 11964-second first entry in
                    // InitializeUtcThresholds. Every instant from DateTime.MinValue up to the
                    // first boundary uses it. The sum can't overflow here because the input is far
                    // below DateTime.MaxValue.
                    return new DateTime(utcTicks + 119640000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 617304564000000000)
                {
                    // From 606944328360000000 up to 617304564000000000 the offset is 3 h, matching
                    // the 10800-second entry in the threshold lists. For example, utcTicks
                    // 610000000000000000 returns 610000108000000000.
                    return new DateTime(utcTicks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 624905136000000000)
                {
                    // 4 h applies from 617304564000000000 up to 624905136000000000. From here on
                    // the ranges in this block alternate between 4 h and 5 h. Each branch's upper
                    // bound is the next UTC instant at which the added amount changes.
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 625063212000000000)
                {
                    // First 5 h range. Because the offset steps from 4 h to 5 h at
                    // 624905136000000000, local times from 624905280000000000 up to
                    // 624905316000000000 are never produced by this method. LocalToUtc must still
                    // decide on its own what such inputs mean.
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 625220496000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 625378572000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 625535856000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 625693932000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 625852080000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // Last range of the first block, from 625852080000000000 up to the outer limit
                    // 626009400000000000, adds 5 h. The next block opens with a 4 h range at that
                    // same instant.
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 627581880000000000)
            {
                // Second block, from 626009400000000000 up to 627581880000000000, keeps the plain
                // 4 h / 5 h alternation. Every inner bound here also appears as a return value in
                // GetNextDSTChange, since each one changes the offset.
                if (utcTicks < 626166648000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 626323896000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 626481144000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 626638392000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 626795640000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 626952888000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 627110136000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 627267384000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 627424632000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // The range from 627424632000000000 to 627581880000000000 adds 5 h. The third
                    // block then begins with 4 h at 627581880000000000.
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 629819748000000000)
            {
                // Third block, from 627581880000000000 up to 629819748000000000, is where
                // neighbouring ranges can share an offset. Bounds such as 628059672000000000 split
                // a 4 h span into branches with the same result. They line up with entries in
                // InitializeUtcThresholds whose offset stays at 14400 while only the label
                // changes. Removing one would change no result here, but this method would then no
                // longer line up with those entries.
                if (utcTicks < 627739128000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 627902424000000000)
                {
                    // 5 h applies from 627739128000000000 to 627902424000000000. This is the last
                    // 5 h range before the offset returns to 4 h and, after that, moves to 3 h.
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 628059672000000000)
                {
                    // This branch and the next two all add 4 h across 627902424000000000 to
                    // 628216956000000000. Their inner bounds, 628059672000000000 and
                    // 628190928000000000, correspond to threshold values 4741279200 and
                    // 4754404800. At those entries the label changes but the 14400-second offset
                    // does not, and GetNextDSTChange leaves both bounds out.
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 628190928000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 628216956000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 628374096000000000)
                {
                    // This 3 h range runs from 628216956000000000 to 628374096000000000; for
                    // example, utcTicks 628300000000000000 becomes 628300108000000000. The move
                    // from 4 h down to 3 h makes one local hour, from 628217064000000000 to
                    // 628217100000000000, occur twice. LocalToUtc gives that hour its own branch.
                    return new DateTime(utcTicks + 108000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 628531308000000000)
                {
                    // 4 h applies again from 628374096000000000. This branch and the next two
                    // split one 4 h span at 628531308000000000 and 629560368000000000. Those
                    // bounds match label-only entries in the threshold lists rather than offset
                    // changes.
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 629560368000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 629638308000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // 5 h applies from 629638308000000000 up to the block limit
                    // 629819748000000000. GetNextDSTChange returns 629638308000000000 for inputs
                    // anywhere in the long 4 h span above, because it is the first boundary after
                    // that span where the offset actually moves.
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 631210752000000000)
            {
                // Fourth block, from 629819748000000000 to 631210752000000000. Its first two
                // branches both add 4 h and split at 629876592000000000, another boundary without
                // an offset change. From 629952768000000000 onwards the ranges strictly alternate
                // 5 h and 4 h up to the end of the method.
                if (utcTicks < 629876592000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 629952768000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 630134208000000000)
                {
                    // Worked span: 630134208000000000 minus 629952768000000000 is 181440000000000
                    // ticks. At 864000000000 ticks per day that is exactly 210 days at 5 h. The
                    // following 4 h range, up to 630267264000000000, is 133056000000000 ticks, or
                    // 154 days.
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 630267264000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 630448704000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 630581760000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 630769248000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 630896256000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 631083744000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // 4 h applies from 631083744000000000 up to the block limit
                    // 631210752000000000, a span of 127008000000000 ticks, or 147 days. The fifth
                    // block opens with 5 h at that limit.
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 632789280000000000)
            {
                // Fifth block, from 631210752000000000 to 632789280000000000. Its first range adds
                // 5 h for 187488000000000 ticks, or 217 days. In the spans checked across these
                // blocks, 5 h periods last 210 or 217 days and 4 h periods 147 or 154 days, each a
                // whole number of weeks.
                if (utcTicks < 631398240000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 631531296000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 631712736000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 631845792000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 632027232000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 632160288000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 632347776000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 632474784000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 632662272000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    // 4 h applies from 632662272000000000 up to 632789280000000000. The sixth
                    // block starts at that limit with 5 h.
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 634367808000000000)
            {
                // Sixth block, from 632789280000000000 to 634367808000000000. For example,
                // utcTicks 633000000000000000 is past 632976768000000000 and below
                // 633103776000000000. It therefore takes the 4 h branch and returns
                // 633000144000000000.
                if (utcTicks < 632976768000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 633103776000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 633291264000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 633424320000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 633605760000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 633738816000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 633920256000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 634053312000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 634240800000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 635946336000000000)
            {
                // Seventh block, from 634367808000000000 to 635946336000000000. Each block from
                // the fifth on holds ten ranges: five at 5 h alternating with five at 4 h, opening
                // with 5 h and closing with 4 h. A new boundary inserted inside a block shifts
                // that layout, and the block limits must move with it.
                if (utcTicks < 634555296000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 634682304000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 634869792000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 635002848000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 635184288000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 635317344000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 635498784000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 635631840000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 635813280000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 637524864000000000)
            {
                // Eighth block, from 635946336000000000 to 637524864000000000. An input of exactly
                // 636133824000000000 takes 4 h and returns 636133968000000000. One tick earlier
                // still adds 5 h and returns 636134003999999999, so local time steps back by an
                // hour across this boundary.
                if (utcTicks < 636133824000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 636260832000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 636448320000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 636575328000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 636762816000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 636895872000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 637077312000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 637210368000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 637391808000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 639103392000000000)
            {
                // Ninth block, from 637524864000000000 to 639103392000000000, with the same
                // layout. None of LocalToUtc, GetNextDSTChange or the two threshold lists is
                // derived from this method. Extending the table means adding the matching
                // boundaries and entries in each of them.
                if (utcTicks < 637712352000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 637839360000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 638026848000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 638153856000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 638341344000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 638474400000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 638655840000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 638788896000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 638970336000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 640681920000000000)
            {
                // Tenth block, from 639103392000000000 to 640681920000000000. Example: utcTicks
                // 639500000000000000 lies between 639417888000000000 and 639605376000000000, so it
                // adds 5 h and returns 639500180000000000.
                if (utcTicks < 639284832000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 639417888000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 639605376000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 639732384000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 639919872000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 640046880000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 640234368000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 640367424000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 640548864000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 642260448000000000)
            {
                // Eleventh and last nested block, from 640681920000000000 to 642260448000000000.
                // After it, the remaining four ranges are tested directly in the outer chain, with
                // no further inner chain.
                if (utcTicks < 640863360000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 640996416000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 641183904000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 641310912000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 641498400000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 641625408000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 641812896000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 641939904000000000)
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
                else if (utcTicks < 642127392000000000)
                {
                    return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
                }
            }
            else if (utcTicks < 642441888000000000)
            {
                // 5 h applies from 642260448000000000 to 642441888000000000, a span of
                // 181440000000000 ticks, or 210 days.
                return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
            }
            else if (utcTicks < 642574944000000000)
            {
                return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
            }
            else if (utcTicks < 642756384000000000)
            {
                return new DateTime(utcTicks + 180000000000, DateTimeKind.Unspecified);
            }
            else
            {
                // Everything from 642756384000000000 upward adds 4 h, with no later boundary. An
                // input within 144000000000 ticks of DateTime.MaxValue, whose ticks are
                // 3155378975999999999, makes the sum exceed what the DateTime constructor accepts,
                // and the constructor then throws ArgumentOutOfRangeException.
                return new DateTime(utcTicks + 144000000000, DateTimeKind.Unspecified);
            }
        }
            
        /// <summary>
        /// Converts a local DateTime object to a Utc DateTime object.
        /// </summary>
        /// <param name="local">The local point in time to convert.</param>
        /// <returns>A DateTime object of the same point in time in DateTimeKind.Utc.</returns>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Reads the input ticks as wall-clock time in this zone whatever Kind they carry, and
            // returns a DateTimeKind.Utc value. Every bound tested here is a UTC boundary from
            // UtcToLocal plus an offset. Where the offset grows, that is the new offset. Where it
            // shrinks by an hour, there are two bounds, one at plus the new offset and one at plus
            // the old. That is why some neighbouring branches subtract the same amount.
            long localTicks = local.Ticks;

            // The outer chain here has its own block limits, which differ from those in
            // UtcToLocal. This first test sends everything below 635813460000000000 into ten
            // nested blocks. The rest is handled by shallower chains further down.
            if (localTicks < 635813460000000000)
            {
                // The first nested block ends at 625694076000000000. That is 625693932000000000
                // plus 144000000000: the UTC boundary where 5 h gives way to 4 h, shifted by the 4
                // h that follows.
                if (localTicks < 625694076000000000)
                {
                    if (localTicks < 606944436360000000)
                    {
                        // This subtracts 3 h 19 min 24 s. A result below zero ticks is clamped to
                        // DateTime.MinValue.
                        return new DateTime(Math.Max(localTicks - 119640000000, 0L), DateTimeKind.Utc);
                    }
                    else if (localTicks < 617304708000000000)
                    {
                        // 3 h applies up to 617304708000000000, which is the UTC boundary
                        // 617304564000000000 plus the 4 h that follows it. Local times from
                        // 617304672000000000, the same boundary plus the old 3 h, up to that bound
                        // never come out of UtcToLocal. They still subtract 3 h: local
                        // 617304700000000000 gives 617304592000000000, which UtcToLocal maps to
                        // 617304736000000000, an hour later than the input.
                        return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 624905316000000000)
                    {
                        // 4 h applies up to 624905316000000000, that is 624905136000000000 plus 5
                        // h. Inputs in the skipped local hour starting at 624905280000000000 are
                        // handled as above, with the offset in force before the change.
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 625063356000000000)
                    {
                        // Here 5 h gives way to 4 h at UTC 625063212000000000. Local times from
                        // 625063356000000000 (plus 4 h) to 625063392000000000 (plus 5 h) therefore
                        // occur twice. This branch ends where that repeated hour starts, and the
                        // next branch covers the hour itself; both subtract 5 h.
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 625063392000000000)
                    {
                        // Worked case for the repeated hour: local 625063370000000000 minus 5 h is
                        // 625063190000000000. That is still before the UTC switch, so UtcToLocal
                        // turns it back into 625063370000000000. The later reading,
                        // 625063226000000000, is never returned; every input in this hour gets the
                        // earlier instant.
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 625220676000000000)
                    {
                        // 4 h applies until 625220676000000000, the UTC boundary
                        // 625220496000000000 plus the 5 h that follows. Local 625220650000000000
                        // falls in the skipped hour and gives 625220506000000000, which UtcToLocal
                        // shows as 625220686000000000.
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 625378716000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 625378752000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 625536036000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 5 h applies for the rest of the first nested block, up to
                        // 625694076000000000. The next block opens with the matching repeated-hour
                        // branch.
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                }
                else if (localTicks < 626638572000000000)
                {
                    // 625694076000000000 and 625694112000000000 are the two local readings of UTC
                    // 625693932000000000, at 4 h and at 5 h. This branch covers only the repeated
                    // hour between them and subtracts 5 h, so it picks the earlier instant.
                    if (localTicks < 625694112000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 625852260000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 626009544000000000)
                    {
                        // This is the same pair of branches for UTC 626009400000000000. Up to
                        // 626009544000000000 is before the repeated hour, and up to
                        // 626009580000000000 is the hour itself. Both subtract 5 h.
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 626009580000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 626166828000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 626324040000000000)
                    {
                        // The pair for UTC 626323896000000000: 626324040000000000 is that boundary
                        // plus 4 h, and 626324076000000000 is that boundary plus 5 h.
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 626324076000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 626481324000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                }
                else if (localTicks < 627739308000000000)
                {
                    // This block runs up to 627739308000000000, which is 627739128000000000 plus 5
                    // h. The pattern continues: a 4 h branch, then two 5 h branches whose split
                    // marks the start of a repeated hour.
                    if (localTicks < 626795820000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 626953032000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 626953068000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 627110316000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 627267528000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 627267564000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 627424812000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 627582024000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 627582060000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 4 h applies from 627582060000000000 up to 627739308000000000. The first
                        // bound is UTC 627581880000000000 plus 5 h, the end of the hour that
                        // repeats when 5 h ends. The second is the next rise, plus 5 h.
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                }
                else if (localTicks < 629638488000000000)
                {
                    // This block, up to 629638488000000000, spans the stretch where UtcToLocal has
                    // label-only boundaries and a 3 h period. The bounds follow the same
                    // construction. Several neighbouring branches subtract 4 h because the bounds
                    // between them are either label-only boundaries or the start of a repeated
                    // hour.
                    if (localTicks < 627902568000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 627902604000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 628059816000000000)
                    {
                        // 4 h applies up to 628059816000000000, and again up to
                        // 628191072000000000. These bounds are 628059672000000000 and
                        // 628190928000000000 plus 4 h, the label-only boundaries, so crossing them
                        // does not change the result.
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 628191072000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 628217064000000000)
                    {
                        // When 4 h gives way to 3 h at UTC 628216956000000000, local times from
                        // 628217064000000000 (plus 3 h) to 628217100000000000 (plus 4 h) repeat.
                        // This branch ends where the repeated hour begins, and the next branch
                        // covers it; both subtract 4 h and pick the earlier instant. Local
                        // 628217080000000000 gives 628216936000000000.
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 628217100000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 628374240000000000)
                    {
                        // 3 h applies up to 628374240000000000, which is UTC 628374096000000000
                        // plus the 4 h that follows. Local times from 628374204000000000, that
                        // boundary plus 3 h, are in the skipped hour. They still subtract 3 h, so
                        // they land after the switch.
                        return new DateTime(localTicks - 108000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 628531452000000000)
                    {
                        // 4 h applies up to 628531452000000000, which is 628531308000000000 plus 4
                        // h, a label-only boundary. It then continues through the else branch to
                        // the block limit 629638488000000000, which is 629638308000000000 plus the
                        // 5 h that starts there.
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                }
                else if (localTicks < 630581940000000000)
                {
                    // This block runs up to 630581940000000000. Its first two branches split 5 h
                    // at 629819892000000000 and 629819928000000000, the two readings of UTC
                    // 629819748000000000. The next two split 4 h at 629876736000000000, which is a
                    // label-only boundary plus 4 h.
                    if (localTicks < 629819892000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 629819928000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 629876736000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 629952948000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 630134352000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 630134388000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 630267444000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 630448848000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 630448884000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                }
                else if (localTicks < 631712880000000000)
                {
                    // This block runs up to 631712880000000000 and is regular. It contains 4 h
                    // branches and pairs of 5 h branches, where each pair covers a 5 h period
                    // followed by its repeated hour. Block limits fall wherever ten branches end,
                    // not on any particular kind of bound.
                    if (localTicks < 630769392000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 630769428000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 630896436000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 631083888000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 631083924000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 631210932000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 631398384000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 631398420000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 631531476000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 5 h applies from 631531476000000000, which is 631531296000000000 plus 5
                        // h, up to the block limit 631712880000000000. The repeated hour after
                        // that limit is handled by the first branch of the next block.
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                }
                else if (localTicks < 632662452000000000)
                {
                    if (localTicks < 631712916000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 631845972000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 632027376000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 632027412000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 632160468000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 632347920000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 632347956000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 632474964000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                }
                else if (localTicks < 633738996000000000)
                {
                    // Example: local 633000000000000000 is past 632976948000000000 and below
                    // 633103956000000000. It subtracts 4 h to give 632999856000000000, the same
                    // instant that UtcToLocal turns back into 633000000000000000.
                    if (localTicks < 632789460000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 632976912000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 632976948000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 633103956000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 633291408000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 633291444000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 633424500000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 633605904000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 633605940000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                }
                else if (localTicks < 634869936000000000)
                {
                    // 633920400000000000 and 633920436000000000 are UTC 633920256000000000 plus 4
                    // h and plus 5 h, the edges of the hour that repeats there.
                    if (localTicks < 633920400000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 633920436000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 634053492000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 634240944000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 634240980000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 634367988000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 634555440000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 634555476000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 634682484000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                }
                else
                {
                    // Last nested block, from 634869936000000000 up to the outer limit
                    // 635813460000000000. That limit is UTC 635813280000000000 plus 5 h, the end
                    // of a repeated hour, so the first shallow block below starts in 4 h time.
                    if (localTicks < 634869972000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 635003028000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 635184432000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 635184468000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 635317524000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 635498928000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 635498964000000000)
                    {
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                    else if (localTicks < 635632020000000000)
                    {
                        return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // 5 h applies from 635632020000000000 through the repeated hour up to
                        // 635813460000000000. The two readings of UTC 635813280000000000 are
                        // 635813424000000000 and 635813460000000000, and this single branch covers
                        // both without a split.
                        return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                    }
                }
            }
            else if (localTicks < 636896052000000000)
            {
                // This shallow block runs up to 636896052000000000 and is tested directly from the
                // outer chain. Local 636134000000000000 lies in the repeated hour and gives
                // 636133820000000000. That is before UTC 636133824000000000, so UtcToLocal maps it
                // back to the input.
                if (localTicks < 635946516000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 636133968000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 636134004000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 636261012000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 636448464000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 636448500000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 636575508000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 636762960000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 636762996000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else
                {
                    // 4 h applies from 636762996000000000, the end of the repeated hour after UTC
                    // 636762816000000000, up to 636896052000000000. That bound is UTC
                    // 636895872000000000 plus the 5 h that starts there.
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
            }
            else if (localTicks < 638026992000000000)
            {
                // This block runs up to 638026992000000000. Gap example: UTC 637210368000000000
                // moves to 5 h, so local times from 637210512000000000 to 637210548000000000 are
                // never produced. Local 637210530000000000 subtracts 4 h to 637210386000000000,
                // which UtcToLocal shows as 637210566000000000.
                if (localTicks < 637077456000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 637077492000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 637210548000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 637391952000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 637391988000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 637525044000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 637712496000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 637712532000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 637839540000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
            }
            else if (localTicks < 638970516000000000)
            {
                // This block runs up to 638970516000000000 and opens with the rest of a repeated
                // hour. Local times below 638027028000000000 are the second reading of UTC
                // 638026848000000000, at 5 h.
                if (localTicks < 638027028000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 638154036000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 638341488000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 638341524000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 638474580000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 638655984000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 638656020000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 638789076000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
            }
            else if (localTicks < 640047060000000000)
            {
                // This block runs up to 640047060000000000. It opens with 4 h up to
                // 639103572000000000, which is UTC 639103392000000000 plus 5 h.
                if (localTicks < 639103572000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 639284976000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 639285012000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 639418068000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 639605520000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 639605556000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 639732564000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 639920016000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 639920052000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
            }
            else if (localTicks < 641184048000000000)
            {
                // This block runs up to 641184048000000000. Local 640500000000000000 lies between
                // 640367604000000000 and 640549008000000000, so it subtracts 5 h and returns
                // 640499820000000000.
                if (localTicks < 640234512000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 640234548000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 640367604000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 640549008000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 640549044000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 640682100000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 640863504000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 640863540000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 640996596000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
            }
            else if (localTicks < 642127572000000000)
            {
                // This block runs up to 642127572000000000. After it, the last seven ranges are
                // tested in the outer chain, the same flattening that UtcToLocal uses for its last
                // four.
                if (localTicks < 641184084000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 641311092000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 641498544000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 641498580000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 641625588000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 641813040000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 641813076000000000)
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
                else if (localTicks < 641940084000000000)
                {
                    return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
                }
            }
            else if (localTicks < 642260628000000000)
            {
                // 4 h applies up to 642260628000000000, which is UTC 642260448000000000 plus the 5
                // h that starts there.
                return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
            }
            else if (localTicks < 642442032000000000)
            {
                // This branch and the next both subtract 5 h. 642442032000000000 and
                // 642442068000000000 are the two readings of UTC 642441888000000000, so the second
                // branch covers exactly the repeated hour.
                return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
            }
            else if (localTicks < 642442068000000000)
            {
                return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
            }
            else if (localTicks < 642575124000000000)
            {
                return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
            }
            else if (localTicks < 642756528000000000)
            {
                // This is the same pair for UTC 642756384000000000, the last boundary in
                // UtcToLocal: plus 4 h and plus 5 h.
                return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
            }
            else if (localTicks < 642756564000000000)
            {
                return new DateTime(localTicks - 180000000000, DateTimeKind.Utc);
            }
            else
            {
                // Everything from 642756564000000000 on subtracts 4 h, mirroring the last range of
                // UtcToLocal. Since the input is at least that large, the subtraction can't go
                // below zero, so no clamp is needed here as it is in the first branch.
                return new DateTime(localTicks - 144000000000, DateTimeKind.Utc);
            }
        }


        /// <summary>
        /// Gets the next DST change for this time zone.
        /// </summary>
        /// <param name="current">The current date and time, as a DateTime object. May be local or Utc.</param>
        /// <returns>The next date and time of the next DST change for this time zone.
        /// This value is in Utc DateTimeKind.</returns>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Local and Unspecified inputs both take this path, so an Unspecified value is treated
            // as wall-clock time. The result inherits LocalToUtc's choices. A time in a repeated
            // hour counts as the earlier instant. A time in a skipped hour lands after the switch,
            // so the change reported is the one after it.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast to the interface is needed because LocalToUtc is implemented explicitly
                // and can't be called as a plain member of this class.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            long currentTicks = current.Ticks;

            // Each test is strict, so an input exactly on a switch gets the following one: UTC
            // 617304564000000000 returns 624905136000000000, not itself. The values returned are
            // the boundaries of UtcToLocal, except those where the offset is the same on both
            // sides.
            if (currentTicks < 626009400000000000)
            {
                // Any earlier instant, including DateTime.MinValue, gets the first switch. A
                // MinValue with Kind Unspecified reaches this point as 0 ticks, because LocalToUtc
                // clamps its first range at zero.
                if (currentTicks < 606944328360000000) {
                    return new DateTime(606944328360000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 617304564000000000){
                    return new DateTime(617304564000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 624905136000000000){
                    return new DateTime(624905136000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 625063212000000000){
                    return new DateTime(625063212000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 625220496000000000){
                    return new DateTime(625220496000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 625378572000000000){
                    return new DateTime(625378572000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 625535856000000000){
                    return new DateTime(625535856000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 625693932000000000){
                    return new DateTime(625693932000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 625852080000000000){
                    return new DateTime(625852080000000000, DateTimeKind.Utc);
                }
                else
                {
                    // Inputs in the last range of this block get the block limit, which is also
                    // where the next block's first test begins.
                    return new DateTime(626009400000000000, DateTimeKind.Utc);
                }
            }
            else if (currentTicks < 627581880000000000)
            {
                if (currentTicks < 626166648000000000){
                    return new DateTime(626166648000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 626323896000000000){
                    return new DateTime(626323896000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 626481144000000000){
                    return new DateTime(626481144000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 626638392000000000){
                    return new DateTime(626638392000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 626795640000000000){
                    return new DateTime(626795640000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 626952888000000000){
                    return new DateTime(626952888000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 627110136000000000){
                    return new DateTime(627110136000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 627267384000000000){
                    return new DateTime(627267384000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 627424632000000000){
                    return new DateTime(627424632000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(627581880000000000, DateTimeKind.Utc);
                }
            }
            else if (currentTicks < 630448704000000000)
            {
                // This block, up to 630448704000000000, lists fewer switches than UtcToLocal has
                // boundaries in the same span. 628059672000000000, 628190928000000000,
                // 628531308000000000, 629560368000000000 and 629876592000000000 are missing
                // because the offset does not change at them. So UTC 628000000000000000 returns
                // 628216956000000000.
                if (currentTicks < 627739128000000000){
                    return new DateTime(627739128000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 627902424000000000){
                    return new DateTime(627902424000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 628216956000000000){
                    // 628216956000000000 is where 4 h becomes 3 h, and 628374096000000000 is where
                    // it returns to 4 h. Both count as changes here, even though neither is a move
                    // between the 4 h and 5 h used elsewhere.
                    return new DateTime(628216956000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 628374096000000000){
                    return new DateTime(628374096000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 629638308000000000){
                    // From 628374096000000000 the next change reported is 629638308000000000. That
                    // gap is 1264212000000000 ticks, over 1463 days, because the label-only
                    // boundaries inside it are skipped.
                    return new DateTime(629638308000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 629819748000000000){
                    return new DateTime(629819748000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 629952768000000000){
                    return new DateTime(629952768000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 630134208000000000){
                    return new DateTime(630134208000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 630267264000000000){
                    return new DateTime(630267264000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(630448704000000000, DateTimeKind.Utc);
                }
            }
            else if (currentTicks < 632027232000000000){
                if (currentTicks < 630581760000000000){
                    return new DateTime(630581760000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 630769248000000000){
                    return new DateTime(630769248000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 630896256000000000){
                    return new DateTime(630896256000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 631083744000000000){
                    return new DateTime(631083744000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 631210752000000000){
                    return new DateTime(631210752000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 631398240000000000){
                    return new DateTime(631398240000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 631531296000000000){
                    return new DateTime(631531296000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 631712736000000000){
                    return new DateTime(631712736000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 631845792000000000){
                    return new DateTime(631845792000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(632027232000000000, DateTimeKind.Utc);
                }
            }
            else if (currentTicks < 633605760000000000)
            {
                if (currentTicks < 632160288000000000){
                    return new DateTime(632160288000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 632347776000000000){
                    return new DateTime(632347776000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 632474784000000000){
                    return new DateTime(632474784000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 632662272000000000){
                    return new DateTime(632662272000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 632789280000000000){
                    return new DateTime(632789280000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 632976768000000000){
                    return new DateTime(632976768000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 633103776000000000){
                    return new DateTime(633103776000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 633291264000000000){
                    return new DateTime(633291264000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 633424320000000000){
                    return new DateTime(633424320000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(633605760000000000, DateTimeKind.Utc);
                }
            }
            else if (currentTicks < 635184288000000000)
            {
                if (currentTicks < 633738816000000000){
                    return new DateTime(633738816000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 633920256000000000){
                    return new DateTime(633920256000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 634053312000000000){
                    return new DateTime(634053312000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 634240800000000000){
                    return new DateTime(634240800000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 634367808000000000){
                    return new DateTime(634367808000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 634555296000000000){
                    return new DateTime(634555296000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 634682304000000000){
                    return new DateTime(634682304000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 634869792000000000){
                    return new DateTime(634869792000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 635002848000000000){
                    return new DateTime(635002848000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(635184288000000000, DateTimeKind.Utc);
                }
            }
            else if (currentTicks < 636762816000000000)
            {
                if (currentTicks < 635317344000000000){
                    return new DateTime(635317344000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 635498784000000000){
                    return new DateTime(635498784000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 635631840000000000){
                    return new DateTime(635631840000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 635813280000000000){
                    return new DateTime(635813280000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 635946336000000000){
                    return new DateTime(635946336000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 636133824000000000){
                    return new DateTime(636133824000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 636260832000000000){
                    return new DateTime(636260832000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 636448320000000000){
                    return new DateTime(636448320000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 636575328000000000){
                    return new DateTime(636575328000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(636762816000000000, DateTimeKind.Utc);
                }
            }
            else if (currentTicks < 638341344000000000)
            {
                if (currentTicks < 636895872000000000){
                    return new DateTime(636895872000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 637077312000000000){
                    return new DateTime(637077312000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 637210368000000000){
                    return new DateTime(637210368000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 637391808000000000){
                    return new DateTime(637391808000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 637524864000000000){
                    return new DateTime(637524864000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 637712352000000000){
                    return new DateTime(637712352000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 637839360000000000){
                    return new DateTime(637839360000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 638026848000000000){
                    return new DateTime(638026848000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 638153856000000000){
                    return new DateTime(638153856000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(638341344000000000, DateTimeKind.Utc);
                }
            }
            else if (currentTicks < 639919872000000000)
            {
                if (currentTicks < 638474400000000000){
                    return new DateTime(638474400000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 638655840000000000){
                    return new DateTime(638655840000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 638788896000000000){
                    return new DateTime(638788896000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 638970336000000000){
                    return new DateTime(638970336000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 639103392000000000){
                    return new DateTime(639103392000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 639284832000000000){
                    return new DateTime(639284832000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 639417888000000000){
                    return new DateTime(639417888000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 639605376000000000){
                    return new DateTime(639605376000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 639732384000000000){
                    return new DateTime(639732384000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(639919872000000000, DateTimeKind.Utc);
                }
            }
            else if (currentTicks < 641498400000000000)
            {
                if (currentTicks < 640046880000000000){
                    return new DateTime(640046880000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 640234368000000000){
                    return new DateTime(640234368000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 640367424000000000){
                    return new DateTime(640367424000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 640548864000000000){
                    return new DateTime(640548864000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 640681920000000000){
                    return new DateTime(640681920000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 640863360000000000){
                    return new DateTime(640863360000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 640996416000000000){
                    return new DateTime(640996416000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 641183904000000000){
                    return new DateTime(641183904000000000, DateTimeKind.Utc);
                }
                else if (currentTicks < 641310912000000000){
                    return new DateTime(641310912000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(641498400000000000, DateTimeKind.Utc);
                }
            }
            else if (currentTicks < 641625408000000000)
            {
                // The last eight switches are tested directly in the outer chain, in ascending
                // order, like the flattened tail of UtcToLocal.
                return new DateTime(641625408000000000, DateTimeKind.Utc);
            }
            else if (currentTicks < 641812896000000000)
            {
                return new DateTime(641812896000000000, DateTimeKind.Utc);
            }
            else if (currentTicks < 641939904000000000)
            {
                return new DateTime(641939904000000000, DateTimeKind.Utc);
            }
            else if (currentTicks < 642127392000000000)
            {
                return new DateTime(642127392000000000, DateTimeKind.Utc);
            }
            else if (currentTicks < 642260448000000000)
            {
                return new DateTime(642260448000000000, DateTimeKind.Utc);
            }
            else if (currentTicks < 642441888000000000)
            {
                return new DateTime(642441888000000000, DateTimeKind.Utc);
            }
            else if (currentTicks < 642574944000000000)
            {
                return new DateTime(642574944000000000, DateTimeKind.Utc);
            }
            else if (currentTicks < 642756384000000000)
            {
                return new DateTime(642756384000000000, DateTimeKind.Utc);
            }
            else
            {
                // Any instant from 642756384000000000 on gets 642814992000000000. That instant
                // matches the final entry of InitializeUtcThresholds, 6216811200, and UtcToLocal
                // has no boundary there. An input at or past it gets this same value back.
                return new DateTime(642814992000000000, DateTimeKind.Utc);
            }
        }

        #endregion

        #region ITimeZoneThresholdInfoProvider

        /// <summary>
        /// Gets the list of known thresholds for this time zone in UTC.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // This unlocked check means that, once the list exists, later calls return it without
            // taking the lock.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    // Checked again under the lock because two threads can both see null above.
                    // The one that waited must find the list the other just stored, instead of
                    // building a second list and replacing it.
                    if (_utcThresholds == null)
                    {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // After the first build, every call returns the same ReadOnlyCollection instance, so
            // callers share it. The wrapper rejects changes made through its list interface.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC thresholds in ascending order, one entry per period, each with a fresh
        /// single-element list holding an offset in seconds and a label. An entry's value equals a
        /// UtcToLocal boundary in ticks divided by 10,000,000 and reduced by 58,064,688,000. Its
        /// offset is the one UtcToLocal adds just before that boundary. Example: 2629744836 plus
        /// 58064688000 is 60694432836, and 10,000,000 times that is 606944328360000000; below that
        /// boundary UtcToLocal adds 119640000000 ticks, which is 11964 seconds.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> zones;
            ITimeZoneThreshold item;
            // zones and item are reassigned for every entry, and each entry gets a newly allocated
            // list. No two thresholds share a list, so adding to one can't change an earlier
            // entry.
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(11964, "LMT"));
            item = new TimeZoneThreshold(2629744836L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            // 10800 seconds is the 3 h that UtcToLocal adds up to 617304564000000000. 3665768400
            // plus 58064688000, times 10,000,000, is that same boundary.
            zones.Add(new TimeZoneOffset(10800, "BAKT-3"));
            item = new TimeZoneThreshold(3665768400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            // 14400 seconds, the 4 h offset, applies up to 4425825600. That value maps to
            // 624905136000000000, where UtcToLocal moves to 5 h.
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4425825600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            // 18000 seconds is the 5 h offset. From here the entries alternate between 14400 and
            // 18000 seconds, each with its own label, one entry per switch.
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4441633200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4457361600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4473169200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4488897600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4504705200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4520520000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4536252000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4551976800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4567701600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4583426400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4599151200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4614876000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4630600800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4646325600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4662050400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4677775200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4693500000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4709224800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4725554400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4741279200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            // 14400 again, under a different label. 4754404800 maps to 628190928000000000, a
            // boundary where UtcToLocal keeps adding 4 h. The entry before it, which runs up to
            // 4741279200, maps to 628059672000000000 in the same way. Entries like these change
            // only the label, and GetNextDSTChange does not report their bounds.
            zones.Add(new TimeZoneOffset(14400, "BAKST-4"));
            item = new TimeZoneThreshold(4754404800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            // This entry holds 14400 up to 4757007600, which maps to 628216956000000000. There the
            // next entry's 10800 seconds take over, which is the 3 h range in UtcToLocal.
            zones.Add(new TimeZoneOffset(14400, "AZST-4"));
            item = new TimeZoneThreshold(4757007600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            // 10800 seconds applies up to 4772721600, which maps to 628374096000000000. After that
            // the offset is 14400 again.
            zones.Add(new TimeZoneOffset(10800, "AZT-3"));
            item = new TimeZoneThreshold(4772721600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZST-4"));
            item = new TimeZoneThreshold(4788442800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            // This entry and the next both carry 14400 and the same label, ending at 4891348800
            // and 4899142800. Those values map to 629560368000000000 and 629638308000000000. Only
            // the second is a change, to the 18000 of the entry after it.
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4891348800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4899142800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            // 18000 applies up to 4917286800, which maps to 629819748000000000. The two 14400
            // entries after it again share offset and label. They are split at 4922971200, which
            // maps to 629876592000000000, a boundary where UtcToLocal stays at 4 h.
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(4917286800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4922971200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4930588800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            // From here, the entries strictly alternate 18000 and 14400, one per boundary of
            // UtcToLocal from 629952768000000000 on, plus one final entry.
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(4948732800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4962038400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(4980182400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4993488000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5012236800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5024937600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5043686400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5056387200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5075136000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5088441600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5106585600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5119891200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5138035200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5151340800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5170089600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5182790400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5201539200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5214240000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5232988800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5245689600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5264438400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5277744000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5295888000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5309193600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5327337600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5340643200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5359392000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5372092800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5390841600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5403542400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5422291200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5435596800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5453740800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5467046400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5485190400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5498496000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5516640000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5529945600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5548694400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5561395200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5580144000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5592844800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5611593600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5624899200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5643043200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5656348800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5674492800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5687798400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5706547200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5719248000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5737996800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5750697600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5769446400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5782752000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5800896000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5814201600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5832345600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5845651200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5863795200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5877100800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5895849600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5908550400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5927299200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5940000000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5958748800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5972054400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5990198400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6003504000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6021648000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6034953600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6053702400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6066403200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6085152000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6097852800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6116601600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6129302400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6148051200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6161356800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6179500800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6192806400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            // 18000 applies up to 6210950400, which maps to 642756384000000000, the last boundary
            // of UtcToLocal.
            item = new TimeZoneThreshold(6210950400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            // Final entry: 14400 up to 6216811200, which maps to 642814992000000000. That is the
            // value GetNextDSTChange gives for every input from 642756384000000000 on, while
            // UtcToLocal keeps adding 4 h past this point.
            item = new TimeZoneThreshold(6216811200L, zones);
            list.Add(item);
            // Wraps the list without copying it. The list itself is never exposed outside this
            // method, so the read-only view is the only way to reach it.
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Gets the list of known thresholds for this time zone in local.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Uses the same double-checked build as GetUtcThresholds, but on its own field and
            // lock. Reading this list never builds the UTC list.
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
            // Returns the cached collection, the same instance on every call after the first.
            return _localThresholds;
        }

        /// <summary>
        /// Builds the local-time thresholds. Each value is a UTC entry's value plus the offset that
        /// begins there, marking where the new offset's wall clock starts; for example, 2629744836
        /// plus 10800 is 2629755636. After a one-hour drop such as 18000 to 14400, an extra entry
        /// follows at the UTC value plus the old offset. It lists both offsets, old first, and
        /// covers the wall-clock hour that occurs twice. After a rise, no extra entry is added.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var list = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> zones;
            ITimeZoneThreshold item;
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(11964, "LMT"));
            // 2629744836 plus the 10800 seconds that follow is 2629755636. The old offset would
            // put this switch at 2629756800, but the 1164 seconds between the two values get no
            // two-offset entry. LocalToUtc likewise converts that stretch with 3 h.
            item = new TimeZoneThreshold(2629755636L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(10800, "BAKT-3"));
            // 3665768400 plus 14400 is 3665782800, the wall-clock time at which 4 h starts. Local
            // times from 3665779200, the old 3 h reading, up to this value are skipped by the
            // clock and stay under the 10800 entry.
            item = new TimeZoneThreshold(3665782800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4425843600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            // 4441633200 plus the 14400 that follows is 4441647600. Below that value only 18000
            // applies.
            item = new TimeZoneThreshold(4441647600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            // 4441633200 plus the old 18000 is 4441651200. Wall-clock times between 4441647600 and
            // this value occur under both offsets, so the entry lists both, 18000 first.
            // LocalToUtc resolves such an hour with the first of the two.
            item = new TimeZoneThreshold(4441651200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4457379600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4473183600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4473187200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4488915600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4504719600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4504723200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4520538000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4536266400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4536270000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4551994800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4567716000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4567719600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4583444400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4599165600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4599169200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4614894000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4630615200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4630618800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4646343600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4662064800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4662068400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4677793200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4693514400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4693518000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4709242800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            item = new TimeZoneThreshold(4725568800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "BAKST-5"));
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4725572400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "BAKT-4"));
            item = new TimeZoneThreshold(4741293600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            // A label-only change appears in local time too: 4754419200 is 4754404800 plus 14400,
            // and the offset stays at 14400, so no extra entry follows.
            zones.Add(new TimeZoneOffset(14400, "BAKST-4"));
            item = new TimeZoneThreshold(4754419200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZST-4"));
            item = new TimeZoneThreshold(4757018400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZST-4"));
            zones.Add(new TimeZoneOffset(10800, "AZT-3"));
            // 4757007600 plus the following 10800 is 4757018400, and plus the old 14400 it is
            // 4757022000. This entry therefore lists 14400 and then 10800 for the repeated hour of
            // the drop to 3 h.
            item = new TimeZoneThreshold(4757022000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(10800, "AZT-3"));
            // 10800 applies until 4772736000, which is 4772721600 plus 14400. As at every rise, no
            // second entry is added.
            item = new TimeZoneThreshold(4772736000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZST-4"));
            item = new TimeZoneThreshold(4788457200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            // This entry and the next have the same offset and label, as in the UTC list. They are
            // shifted by 14400 and 18000 respectively, the offsets that follow each of them.
            item = new TimeZoneThreshold(4891363200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4899160800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(4917301200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4917304800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4922985600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4930606800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(4948747200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4948750800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4962056400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(4980196800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4980200400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(4993506000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5012251200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5012254800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5024955600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5043700800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5043704400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5056405200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5075150400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5075154000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5088459600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5106600000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5106603600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5119909200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5138049600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5138053200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5151358800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5170104000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5170107600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5182808400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5201553600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5201557200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5214258000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5233003200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5233006800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5245707600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5264452800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5264456400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5277762000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5295902400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5295906000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5309211600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5327352000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5327355600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5340661200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5359406400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5359410000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5372110800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5390856000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5390859600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5403560400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5422305600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5422309200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5435614800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5453755200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5453758800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5467064400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5485204800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5485208400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5498514000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5516654400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5516658000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5529963600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5548708800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5548712400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5561413200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5580158400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5580162000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5592862800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5611608000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5611611600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5624917200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5643057600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5643061200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5656366800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5674507200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5674510800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5687816400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5706561600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5706565200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5719266000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5738011200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5738014800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5750715600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5769460800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5769464400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5782770000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5800910400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5800914000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5814219600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5832360000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5832363600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5845669200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5863809600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5863813200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5877118800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5895864000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5895867600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5908568400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5927313600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5927317200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5940018000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5958763200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5958766800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5972072400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(5990212800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(5990216400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6003522000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6021662400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6021666000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6034971600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6053716800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6053720400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6066421200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6085166400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6085170000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6097870800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6116616000L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6116619600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6129320400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6148065600L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6148069200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6161374800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6179515200L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6179518800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6192824400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            item = new TimeZoneThreshold(6210964800L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(18000, "AZST-5"));
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            item = new TimeZoneThreshold(6210968400L, zones);
            list.Add(item);
            zones = new List<ITimeZoneOffset>();
            zones.Add(new TimeZoneOffset(14400, "AZT-4"));
            // Last entry: 6216811200 plus 14400 is 6216825600. No two-offset entry follows because
            // the offset does not shrink.
            item = new TimeZoneThreshold(6216825600L, zones);
            list.Add(item);
            // Returned as a read-only wrapper, like the UTC list.
            return new ReadOnlyCollection<ITimeZoneThreshold>(list);
        }

        /// <summary>
        /// Gets a reference to the central TimeZoneThresholdInfo object with the thresholds of this time zone.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Built on first read, using the same double-checked pattern as the two lists but
                // on _lockInfoObj. The new object receives this converter itself, and this getter
                // never touches either threshold list.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // Rechecked inside the lock so that a reader who waited gets the instance
                        // another thread stored, rather than creating a second one.
                        if (_infoObj == null)
                        {
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // Every read after the first returns this same instance.
                return _infoObj;
            }
        }

        #endregion
    }
}
