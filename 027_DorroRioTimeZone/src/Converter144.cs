/*
 * Converts DateTime values between UTC and one fixed zone, and reports the instants where its
 * offset changes, using hard-coded tick boundaries. UtcToLocal and LocalToUtc each walk a
 * two-level if-chain: an outer test picks a block of boundaries, an inner test picks the span, and
 * that span's offset is added or subtracted. GetNextDSTChange moves non-UTC input onto the UTC
 * scale through LocalToUtc, then walks a similar chain to the next boundary. The same history is
 * also exposed as two read-only threshold lists, one on the UTC scale and one on the local scale,
 * plus a summary object; each is built on first request and cached under its own lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// This class converts DateTimes between UTC and the zone with ID 144.
    /// </summary>
    internal sealed class Converter144 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Cache for the list built by InitializeUtcThresholds. It stays null until
        /// GetUtcThresholds first runs, is assigned once, and is then returned on every later call.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Cache for the list built by InitializeLocalThresholds. It follows the same
        /// null-until-first-call rule as _utcThresholds but is guarded by a separate lock.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Cache for the summary object built by the ThresholdInfo getter from this converter. It
        /// stays null until that getter is first read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;

        /// <inheritdoc />
        public string TimeZoneId
        {
            // Fixed identifier with no state behind it, so every call returns the same string.
            get { return "144"; }
        }

        /// <inheritdoc />
        public string TimeZoneName
        {
            // Fixed display name returned as-is. The conversion branches below rely only on their
            // own tick constants, not on this name.
            get { return "Asia/Yekaterinburg"; }
        }

        /// <inheritdoc />
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // The Kind of utc is never checked, so a Local or Unspecified value has its raw ticks
            // shifted as if it were UTC. The result is the zone's wall-clock time with Kind
            // Unspecified. Offsets are in ticks, at 10,000,000 per second, so 180000000000 is
            // 18000 s (5 hours) and 216000000000 is 6 hours.
            var utcTicks = utc.Ticks;

            // Each outer test bounds a block, and its value equals the end of the last span inside
            // that block, so only a few comparisons are needed to reach the right span. Every
            // inner test is a strict less-than, so a value exactly on a boundary takes the offset
            // of the span that starts there. Boundaries must stay ascending within and across
            // blocks, or an earlier branch would swallow a later span.
            if (utcTicks < 625852044000000000L)
            {
                // Earliest span, with no lower bound: anything before the first boundary, down to
                // tick 0, gets 145530000000 ticks, which is 14553 s or 4 h 2 min 33 s, the LMT
                // figure in InitializeUtcThresholds. Adding a positive offset cannot go below
                // zero, so no clamp is needed on this side.
                if (utcTicks < 604473262470000000L) return new DateTime(utcTicks + 145530000000L, DateTimeKind.Unspecified);
                // 135050000000 ticks is 13505 s (3 h 45 min 5 s), the PMT figure. Because it is
                // smaller than the previous offset, local time steps back by 14553 - 13505 = 1048
                // s at the boundary 604473262470000000.
                if (utcTicks < 605429864950000000L) return new DateTime(utcTicks + 135050000000L, DateTimeKind.Unspecified);
                // 144000000000 ticks is exactly 4 hours, the first SVET-4 figure. From here on,
                // every offset in the chain is a whole number of hours.
                if (utcTicks < 608880528000000000L) return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);
                // The offset rises to 5 hours. From the next branch on, the chain alternates
                // between 6 hours and 5 hours at each boundary, mirroring the SVEST-6 and SVET-5
                // entries of the threshold lists.
                if (utcTicks < 624905100000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                // The first 6-hour span runs from 624905100000000000 to 625063176000000000.
                // Crossing either end changes the result by exactly one hour.
                if (utcTicks < 625063176000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625220460000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625378536000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625535820000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 625693896000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                // Last span of the first block: ticks from 625693896000000000 up to the block
                // bound 625852044000000000 get 5 hours, and the next block resumes with 6 hours.
                return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
            }

            // Second block. It is reached only when utcTicks is at least 625852044000000000, so
            // its first inner test needs no lower bound of its own.
            if (utcTicks < 627424596000000000L)
            {
                if (utcTicks < 626009364000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626166612000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626323860000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626481108000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626638356000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626795604000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 626952852000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 627110100000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 627267348000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                // Ticks from 627267348000000000 up to this block's bound of 627424596000000000 get
                // 5 hours, and the next block opens with 6 hours.
                return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
            }

            // Third block. Here the strict 5/6-hour alternation breaks: two adjacent spans share
            // one offset, and a 4-hour span appears.
            if (utcTicks < 628845876000000000L)
            {
                if (utcTicks < 627581844000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 627739092000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 627902388000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                // This span and the next both add 5 hours, so the boundary at 628059636000000000
                // does not change the result. It lines up with the SVET-5 to SVEST-5 step in the
                // threshold lists, where only the abbreviation differs. GetNextDSTChange leaves
                // this boundary out.
                if (utcTicks < 628059636000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 628216920000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                // Between 628216920000000000 and 628313688000000000 the offset drops to 4 hours,
                // matching the SVET-4 entry, before the YEKT-5 span that follows.
                if (utcTicks < 628313688000000000L) return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);
                // From here the 5-hour and 6-hour spans alternate again, now matching the YEKT-5
                // and YEKST-6 entries of the threshold lists.
                if (utcTicks < 628374024000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 628531236000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 628688628000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                // The block ends on a 6-hour span up to 628845876000000000, so the next block
                // starts with 5 hours rather than 6.
                return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
            }

            // Fourth block. Span lengths now differ noticeably: the 6-hour span from
            // 629638164000000000 to 629819604000000000 covers 181440000000000 ticks, against
            // 133056000000000 for the 5-hour span after it.
            if (utcTicks < 630448596000000000L)
            {
                // First span of this block, starting at the previous block bound
                // 628845876000000000, adds 5 hours.
                if (utcTicks < 629003124000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629160372000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629317620000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629474868000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629638164000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629819604000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 629952660000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 630134100000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 630267156000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                // Ends on 6 hours up to the block bound 630448596000000000.
                return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
            }

            // Fifth block, with the same alternation and again starting with a 5-hour span.
            if (utcTicks < 632027124000000000L)
            {
                // Opens at 630448596000000000 with 5 hours, up to 630581652000000000.
                if (utcTicks < 630581652000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 630769140000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 630896148000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631083636000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631210644000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631398132000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631531188000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631712628000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 631845684000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                // Ends on 6 hours up to 632027124000000000.
                return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
            }

            // Sixth block, following the same pattern as the fifth.
            if (utcTicks < 633605652000000000L)
            {
                // Five hours from 632027124000000000 to 632160180000000000.
                if (utcTicks < 632160180000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 632347668000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 632474676000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 632662164000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 632789172000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 632976660000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 633103668000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 633291156000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 633424212000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
                // Ends on 6 hours up to 633605652000000000.
                return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
            }

            // Tail after the last full block: the remaining boundaries are tested one by one
            // without an outer bound, the first giving 5 hours up to 633738708000000000.
            if (utcTicks < 633738708000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
            // Six hours up to 633920148000000000. Each branch in this tail again flips between 6
            // and 5 hours.
            if (utcTicks < 633920148000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 634053204000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 634240692000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 634367700000000000L) return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
            // Last 6-hour span, ending at 635498640000000000. It matches the YEKT-6 entry of the
            // threshold lists.
            if (utcTicks < 635498640000000000L) return new DateTime(utcTicks + 216000000000L, DateTimeKind.Unspecified);
            // Every later instant gets 5 hours, with no upper limit. For a value within 5 hours of
            // DateTime.MaxValue, the sum exceeds the largest valid tick count, and the DateTime
            // constructor throws ArgumentOutOfRangeException.
            return new DateTime(utcTicks + 180000000000L, DateTimeKind.Unspecified);
        }

        /// <inheritdoc />
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Inverse of UtcToLocal. The Kind of local is not checked: its ticks are read as
            // wall-clock time in this zone, and the result is marked Utc. The bounds are
            // UtcToLocal's boundaries moved onto the local scale. Where the clock goes back, a
            // boundary mostly appears twice, one hour apart, and both copies subtract the larger
            // offset, so a repeated wall-clock time resolves to the earlier of its two UTC
            // instants.
            var localTicks = local.Ticks;

            // These blocks do not line up with UtcToLocal's blocks, because each backward change
            // can add an extra test. This outer bound is UtcToLocal's 625535820000000000 plus
            // 216000000000, the 6 hours that apply after that change.
            if (localTicks < 625536036000000000L)
            {
                // A result below zero ticks is clamped to DateTime.MinValue.
                if (localTicks < 604473397520000000L) return new DateTime(Math.Max(localTicks - 145530000000L, 0L), DateTimeKind.Utc);
                // Subtracts the 13505 s offset. The bound 605430008950000000 is UtcToLocal's
                // 605429864950000000 plus 144000000000 ticks, the 4-hour offset of the span that
                // follows.
                if (localTicks < 605430008950000000L) return new DateTime(localTicks - 135050000000L, DateTimeKind.Utc);
                // The bound 608880708000000000 is UtcToLocal's 608880528000000000 plus 5 hours.
                // Local values in the hour skipped at that change still subtract 4 hours here.
                if (localTicks < 608880708000000000L) return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                // Forward change: the bound is UtcToLocal's 624905100000000000 plus 6 hours. Wall
                // times in the skipped hour, from boundary + 5 h to boundary + 6 h, are never
                // produced by UtcToLocal. They still land here and subtract 5 hours, giving a UTC
                // instant at or just after the boundary.
                if (localTicks < 624905316000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                // Backward change at UtcToLocal's 625063176000000000: this bound is that boundary
                // plus 5 hours, the first wall time that occurs twice. Example: local
                // 625063370000000000 falls in the next branch and becomes 625063370000000000 -
                // 216000000000 = 625063154000000000. That is before the boundary, so UtcToLocal
                // maps it back with 6 hours to the same local value.
                if (localTicks < 625063356000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                // Covers the repeated hour, up to the boundary plus 6 hours (36000000000 ticks
                // past the previous bound). It subtracts the same 6 hours as the branch above, so
                // the later UTC instant of a repeated wall time is never produced.
                if (localTicks < 625063392000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                // Next forward change: the bound is UtcToLocal's 625220460000000000 plus 6 hours,
                // and the span below it subtracts 5 hours.
                if (localTicks < 625220676000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                // Another backward pair, at UtcToLocal's 625378536000000000 plus 5 and plus 6
                // hours. Both branches subtract 6 hours.
                if (localTicks < 625378716000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 625378752000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                // Subtracts 5 hours up to the block bound, which is the forward change at
                // UtcToLocal's 625535820000000000 plus 6 hours.
                return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
            }

            // Second block. It keeps one bound per forward change and two per backward change,
            // with each pair 36000000000 ticks apart.
            if (localTicks < 626638536000000000L)
            {
                // First half of the pair for UtcToLocal's backward change at 625693896000000000:
                // 625694076000000000 is that boundary plus 5 hours, and the next bound is plus 6
                // hours.
                if (localTicks < 625694076000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 625694112000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 625852260000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 626009544000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 626009580000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 626166828000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 626324040000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 626324076000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 626481324000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                // Subtracts 6 hours from 626481324000000000 up to the block bound
                // 626638536000000000. That bound is the first of the next repeated-hour pair
                // (UtcToLocal's 626638356000000000 plus 5 hours), so the next block opens with the
                // second half.
                return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            }

            if (localTicks < 627582060000000000L)
            {
                // Second half of the repeated hour that began at the previous block bound, still
                // subtracting 6 hours.
                if (localTicks < 626638572000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 626795820000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 626953032000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 626953068000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 627110316000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 627267528000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 627267564000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 627424812000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            }

            // Fourth block, holding the spans where the offset stays 5 hours across a boundary and
            // then drops to 4 hours.
            if (localTicks < 628531452000000000L)
            {
                if (localTicks < 627739308000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 627902568000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 627902604000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                // The span from 627902604000000000 subtracts 5 hours up to UtcToLocal's
                // 628059636000000000 plus 5 hours. The next two branches also subtract 5 hours,
                // because UtcToLocal adds 5 hours on both sides of that boundary.
                if (localTicks < 628059816000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 628217064000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                // Repeated hour of the 5-to-4-hour change at UtcToLocal's 628216920000000000. Its
                // local bounds are that boundary plus 4 and plus 5 hours, and both branches
                // subtract 5 hours, so the earlier instant wins, as at the other backward changes.
                if (localTicks < 628217100000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                // Four-hour span, up to UtcToLocal's 628313688000000000 plus 180000000000 ticks,
                // the 5-hour offset that follows.
                if (localTicks < 628313868000000000L) return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                // The bound is UtcToLocal's 628374024000000000 plus 6 hours. Local values in the
                // hour skipped there still subtract 5 hours.
                if (localTicks < 628374240000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                // Subtracts 6 hours up to the block bound, which is UtcToLocal's backward change
                // at 628531236000000000 plus 6 hours. Here the repeated hour has no branch of its
                // own and is covered by this same branch.
                return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            }

            // Fifth block, back to the regular pattern of one bound per forward change and two per
            // backward change.
            if (localTicks < 629638380000000000L)
            {
                // Subtracts 5 hours up to 628688844000000000, the forward change at UtcToLocal's
                // 628688628000000000 plus 6 hours.
                if (localTicks < 628688844000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 628846056000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 628846092000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 629003340000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 629160552000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 629160588000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 629317836000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 629475048000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 629475084000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                // Subtracts 5 hours up to the block bound, the forward change at
                // 629638164000000000 plus 6 hours.
                return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
            }

            // Sixth block, opening on a 6-hour span.
            if (localTicks < 630769320000000000L)
            {
                // Pair for the backward change at 629819604000000000: bounds at plus 5 and plus 6
                // hours, both subtracting 6 hours.
                if (localTicks < 629819784000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 629819820000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 629952876000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 630134280000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 630134316000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 630267372000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 630448776000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 630448812000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 630581868000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                // Ends on 6 hours up to 630769320000000000, the first half of a repeated hour
                // whose second half opens the next block.
                return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            }

            if (localTicks < 631712844000000000L)
            {
                // Second half of that repeated hour, up to 630769140000000000 plus 6 hours.
                if (localTicks < 630769356000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 630896364000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 631083816000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 631083852000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 631210860000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 631398312000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 631398348000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 631531404000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                // Subtracts 6 hours up to 631712844000000000, which is 631712628000000000 plus 6
                // hours. As before, that repeated hour is merged into this branch rather than
                // split.
                return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            }

            if (localTicks < 632789388000000000L)
            {
                // Subtracts 5 hours up to UtcToLocal's forward change at 631845684000000000 plus 6
                // hours.
                if (localTicks < 631845900000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 632027304000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 632027340000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 632160396000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 632347848000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 632347884000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 632474892000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 632662344000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 632662380000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                // Subtracts 5 hours up to 632789388000000000, the forward change at
                // 632789172000000000 plus 6 hours.
                return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
            }

            if (localTicks < 633920328000000000L)
            {
                // Subtracts 6 hours from the previous block bound up to 632976660000000000 plus 5
                // hours. The following branch covers the repeated hour.
                if (localTicks < 632976840000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 632976876000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 633103884000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 633291336000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 633291372000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 633424428000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                if (localTicks < 633605832000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 633605868000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
                if (localTicks < 633738924000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
                // Ends on 6 hours up to 633920328000000000, the first half of the repeated hour at
                // UtcToLocal's 633920148000000000.
                return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            }

            // Tail of the chain, tested without an outer bound. This first branch is the second
            // half of that repeated hour.
            if (localTicks < 633920364000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            if (localTicks < 634053420000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
            if (localTicks < 634240872000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            if (localTicks < 634240908000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            if (localTicks < 634367916000000000L) return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
            // Last backward change: UtcToLocal's 635498640000000000 plus 5 and plus 6 hours bound
            // the repeated hour, and both branches subtract 6 hours.
            if (localTicks < 635498820000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            if (localTicks < 635498856000000000L) return new DateTime(localTicks - 216000000000L, DateTimeKind.Utc);
            // Every later local value subtracts 5 hours, with no upper limit. Subtracting cannot
            // exceed DateTime.MaxValue, and only the earliest branch can go below zero, so only
            // that branch carries the clamp.
            return new DateTime(localTicks - 180000000000L, DateTimeKind.Utc);
        }

        /// <inheritdoc />
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Any Kind other than Utc, including DateTimeKind.Local, is read as wall-clock time in
            // this zone rather than the machine's local zone, and is converted with LocalToUtc. A
            // repeated wall time is therefore measured from its earlier instant. Example: local
            // 625063370000000000 becomes 625063154000000000, and the chain below then returns
            // 625063176000000000.
            if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);
            var currentTicks = current.Ticks;

            // Returns the first listed boundary strictly greater than the input, always with Kind
            // Utc. The boundaries are UtcToLocal's, except for 628059636000000000, where
            // UtcToLocal adds 5 hours on both sides.
            if (currentTicks < 625852044000000000L)
            {
                // Because the tests are strict, a value exactly on a boundary moves on to the next
                // one: 604473262470000000 fails this test and returns 605429864950000000.
                if (currentTicks < 604473262470000000L) return new DateTime(604473262470000000L, DateTimeKind.Utc);
                if (currentTicks < 605429864950000000L) return new DateTime(605429864950000000L, DateTimeKind.Utc);
                if (currentTicks < 608880528000000000L) return new DateTime(608880528000000000L, DateTimeKind.Utc);
                if (currentTicks < 624905100000000000L) return new DateTime(624905100000000000L, DateTimeKind.Utc);
                if (currentTicks < 625063176000000000L) return new DateTime(625063176000000000L, DateTimeKind.Utc);
                if (currentTicks < 625220460000000000L) return new DateTime(625220460000000000L, DateTimeKind.Utc);
                if (currentTicks < 625378536000000000L) return new DateTime(625378536000000000L, DateTimeKind.Utc);
                if (currentTicks < 625535820000000000L) return new DateTime(625535820000000000L, DateTimeKind.Utc);
                if (currentTicks < 625693896000000000L) return new DateTime(625693896000000000L, DateTimeKind.Utc);
                // Each block's last return is its own bound: input from 625693896000000000 up to
                // just below 625852044000000000 gets 625852044000000000.
                return new DateTime(625852044000000000L, DateTimeKind.Utc);
            }

            if (currentTicks < 627424596000000000L)
            {
                // Second block, with the same ten boundaries as UtcToLocal's second block.
                if (currentTicks < 626009364000000000L) return new DateTime(626009364000000000L, DateTimeKind.Utc);
                if (currentTicks < 626166612000000000L) return new DateTime(626166612000000000L, DateTimeKind.Utc);
                if (currentTicks < 626323860000000000L) return new DateTime(626323860000000000L, DateTimeKind.Utc);
                if (currentTicks < 626481108000000000L) return new DateTime(626481108000000000L, DateTimeKind.Utc);
                if (currentTicks < 626638356000000000L) return new DateTime(626638356000000000L, DateTimeKind.Utc);
                if (currentTicks < 626795604000000000L) return new DateTime(626795604000000000L, DateTimeKind.Utc);
                if (currentTicks < 626952852000000000L) return new DateTime(626952852000000000L, DateTimeKind.Utc);
                if (currentTicks < 627110100000000000L) return new DateTime(627110100000000000L, DateTimeKind.Utc);
                if (currentTicks < 627267348000000000L) return new DateTime(627267348000000000L, DateTimeKind.Utc);
                return new DateTime(627424596000000000L, DateTimeKind.Utc);
            }

            // This block's bound is 629003124000000000 rather than UtcToLocal's
            // 628845876000000000. With one boundary left out, the ten entries here reach one
            // boundary further.
            if (currentTicks < 629003124000000000L)
            {
                if (currentTicks < 627581844000000000L) return new DateTime(627581844000000000L, DateTimeKind.Utc);
                if (currentTicks < 627739092000000000L) return new DateTime(627739092000000000L, DateTimeKind.Utc);
                if (currentTicks < 627902388000000000L) return new DateTime(627902388000000000L, DateTimeKind.Utc);
                // Jumps from 627902388000000000 straight to 628216920000000000, skipping
                // 628059636000000000. Input between those two values therefore gets
                // 628216920000000000.
                if (currentTicks < 628216920000000000L) return new DateTime(628216920000000000L, DateTimeKind.Utc);
                // End of the 4-hour span that starts at 628216920000000000.
                if (currentTicks < 628313688000000000L) return new DateTime(628313688000000000L, DateTimeKind.Utc);
                if (currentTicks < 628374024000000000L) return new DateTime(628374024000000000L, DateTimeKind.Utc);
                if (currentTicks < 628531236000000000L) return new DateTime(628531236000000000L, DateTimeKind.Utc);
                if (currentTicks < 628688628000000000L) return new DateTime(628688628000000000L, DateTimeKind.Utc);
                if (currentTicks < 628845876000000000L) return new DateTime(628845876000000000L, DateTimeKind.Utc);
                return new DateTime(629003124000000000L, DateTimeKind.Utc);
            }

            // From here the blocks again hold the same boundaries as UtcToLocal, shifted by one
            // position within each block.
            if (currentTicks < 630581652000000000L)
            {
                if (currentTicks < 629160372000000000L) return new DateTime(629160372000000000L, DateTimeKind.Utc);
                if (currentTicks < 629317620000000000L) return new DateTime(629317620000000000L, DateTimeKind.Utc);
                if (currentTicks < 629474868000000000L) return new DateTime(629474868000000000L, DateTimeKind.Utc);
                if (currentTicks < 629638164000000000L) return new DateTime(629638164000000000L, DateTimeKind.Utc);
                if (currentTicks < 629819604000000000L) return new DateTime(629819604000000000L, DateTimeKind.Utc);
                if (currentTicks < 629952660000000000L) return new DateTime(629952660000000000L, DateTimeKind.Utc);
                if (currentTicks < 630134100000000000L) return new DateTime(630134100000000000L, DateTimeKind.Utc);
                if (currentTicks < 630267156000000000L) return new DateTime(630267156000000000L, DateTimeKind.Utc);
                if (currentTicks < 630448596000000000L) return new DateTime(630448596000000000L, DateTimeKind.Utc);
                return new DateTime(630581652000000000L, DateTimeKind.Utc);
            }

            // Sixth block, bounded by 632160180000000000.
            if (currentTicks < 632160180000000000L)
            {
                if (currentTicks < 630769140000000000L) return new DateTime(630769140000000000L, DateTimeKind.Utc);
                if (currentTicks < 630896148000000000L) return new DateTime(630896148000000000L, DateTimeKind.Utc);
                if (currentTicks < 631083636000000000L) return new DateTime(631083636000000000L, DateTimeKind.Utc);
                if (currentTicks < 631210644000000000L) return new DateTime(631210644000000000L, DateTimeKind.Utc);
                if (currentTicks < 631398132000000000L) return new DateTime(631398132000000000L, DateTimeKind.Utc);
                if (currentTicks < 631531188000000000L) return new DateTime(631531188000000000L, DateTimeKind.Utc);
                if (currentTicks < 631712628000000000L) return new DateTime(631712628000000000L, DateTimeKind.Utc);
                if (currentTicks < 631845684000000000L) return new DateTime(631845684000000000L, DateTimeKind.Utc);
                if (currentTicks < 632027124000000000L) return new DateTime(632027124000000000L, DateTimeKind.Utc);
                return new DateTime(632160180000000000L, DateTimeKind.Utc);
            }

            // Seventh block, bounded by 633738708000000000.
            if (currentTicks < 633738708000000000L)
            {
                if (currentTicks < 632347668000000000L) return new DateTime(632347668000000000L, DateTimeKind.Utc);
                if (currentTicks < 632474676000000000L) return new DateTime(632474676000000000L, DateTimeKind.Utc);
                if (currentTicks < 632662164000000000L) return new DateTime(632662164000000000L, DateTimeKind.Utc);
                if (currentTicks < 632789172000000000L) return new DateTime(632789172000000000L, DateTimeKind.Utc);
                if (currentTicks < 632976660000000000L) return new DateTime(632976660000000000L, DateTimeKind.Utc);
                if (currentTicks < 633103668000000000L) return new DateTime(633103668000000000L, DateTimeKind.Utc);
                if (currentTicks < 633291156000000000L) return new DateTime(633291156000000000L, DateTimeKind.Utc);
                if (currentTicks < 633424212000000000L) return new DateTime(633424212000000000L, DateTimeKind.Utc);
                if (currentTicks < 633605652000000000L) return new DateTime(633605652000000000L, DateTimeKind.Utc);
                return new DateTime(633738708000000000L, DateTimeKind.Utc);
            }

            // Tail tested without an outer bound, in the same order as UtcToLocal's tail.
            if (currentTicks < 633920148000000000L) return new DateTime(633920148000000000L, DateTimeKind.Utc);
            if (currentTicks < 634053204000000000L) return new DateTime(634053204000000000L, DateTimeKind.Utc);
            if (currentTicks < 634240692000000000L) return new DateTime(634240692000000000L, DateTimeKind.Utc);
            if (currentTicks < 634367700000000000L) return new DateTime(634367700000000000L, DateTimeKind.Utc);
            // Last boundary at which UtcToLocal's offset changes, from 6 hours to 5.
            if (currentTicks < 635498640000000000L) return new DateTime(635498640000000000L, DateTimeKind.Utc);
            // Any input at or after 635498640000000000, however far ahead, gets this one fixed
            // value. It lies beyond every boundary that UtcToLocal tests.
            return new DateTime(642814956000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Lock taken only while the UTC threshold list is being built. Each cached value has its
        /// own lock, so building one never waits on another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Double-checked initialization: the unlocked null test lets later calls return the
            // cached list without taking the lock. The second test inside the lock stops a thread
            // that was waiting from building the list again after another thread has stored it.
            if (_utcThresholds == null)
            {
                lock (_lockUtcObj)
                {
                    if (_utcThresholds == null) _utcThresholds = InitializeUtcThresholds();
                }
            }
            // Returns the same ReadOnlyCollection instance on every call after the first build.
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the entries in ascending order of threshold. Each entry pairs a threshold with a
        /// one-element offset list. In order, the offsets follow the spans of UtcToLocal: the first
        /// entry's 14553 s is its first offset of 145530000000 ticks, and the second's 13505 s is
        /// its second. Offsets are seconds added to UTC, and each name is stored exactly as
        /// written.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();

            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14553, "LMT"));
            // Thresholds and offsets share one unit: each local threshold in
            // InitializeLocalThresholds exceeds its UTC counterpart by a whole offset in seconds.
            // For example, 2382651752 - 2382638247 = 13505, the PMT offset.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2382638247, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(13505, "PMT"));
            threshold = new TimeZoneThreshold(2478298495, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The offset becomes a whole 14400 s. Every later entry uses 14400, 18000 or 21600.
            offsets.Add(new TimeZoneOffset(14400, "SVET-4"));
            threshold = new TimeZoneThreshold(2823364800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // From here 18000 and 21600 alternate as SVET-5 and SVEST-6, matching the 5-hour and
            // 6-hour alternation in UtcToLocal.
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4425822000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4441629600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4457358000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4473165600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4488894000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4504701600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4520516400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4536248400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4551973200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4567698000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4583422800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4599147600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4614872400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4630597200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4646322000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4662046800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4677771600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4693496400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4709221200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4725550800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4741275600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // Same 18000 s as the entry before it, so the threshold between them changes only the
            // abbreviation. That is the boundary GetNextDSTChange leaves out.
            offsets.Add(new TimeZoneOffset(18000, "SVEST-5"));
            threshold = new TimeZoneThreshold(4757004000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // A 4-hour entry between two 5-hour ones, matching UtcToLocal's single 4-hour span.
            offsets.Add(new TimeZoneOffset(14400, "SVET-4"));
            threshold = new TimeZoneThreshold(4766680800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // Abbreviations switch to the YEKT and YEKST forms from here, while the offsets keep
            // alternating between 18000 and 21600.
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4772714400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4788435600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4804174800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4819899600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4835624400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4851349200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4867074000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4882798800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4899128400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4917272400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4930578000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4948722000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4962027600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4980171600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4993477200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5012226000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5024926800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5043675600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5056376400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5075125200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5088430800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5106574800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5119880400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5138024400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5151330000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5170078800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5182779600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5201528400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5214229200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5232978000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5245678800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5264427600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5277733200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5295877200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5309182800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5327326800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5340632400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5359381200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5372082000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 21600 s under the standard-time abbreviation YEKT-6. The next entry returns to
            // 18000.
            offsets.Add(new TimeZoneOffset(21600, "YEKT-6"));
            threshold = new TimeZoneThreshold(5485176000, offsets);
            thresholds.Add(threshold);

            // Final entry: 18000 s up to 6216807600, with no entry after it.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(6216807600, offsets);
            thresholds.Add(threshold);

            // Wrapping the List in a ReadOnlyCollection stops callers from adding or removing
            // entries through the returned IReadOnlyList. After this method returns, the List is
            // reachable only through the wrapper.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Separate lock for the local list, so building it never waits on the lock used for the
        /// UTC list.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Same double-checked pattern as GetUtcThresholds, guarding _localThresholds with its
            // own lock.
            if (_localThresholds == null)
            {
                lock (_lockLocalObj)
                {
                    if (_localThresholds == null) _localThresholds = InitializeLocalThresholds();
                }
            }
            // Returns the same cached instance on every call after the first build.
            return _localThresholds;
        }

        /// <summary>
        /// Local-scale counterpart of InitializeUtcThresholds. Each single-offset threshold equals
        /// its UTC threshold plus the offset of the next UTC entry, so a forward change ends its
        /// entry at the later wall time. Where the offset falls by an hour, the entry ends at the
        /// earlier wall time and is followed by a two-offset entry covering the repeated hour, with
        /// the outgoing offset listed first.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            var thresholds = new List<ITimeZoneThreshold>();

            var offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14553, "LMT"));
            // 2382651752 is the UTC threshold 2382638247 plus 13505, the PMT offset that follows,
            // so LMT applies to local values below it.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2382651752, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(13505, "PMT"));
            // 2478312895 = 2478298495 + 14400, the SVET-4 offset that follows.
            threshold = new TimeZoneThreshold(2478312895, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(14400, "SVET-4"));
            // 2823382800 = 2823364800 + 18000, the SVET-5 offset that follows.
            threshold = new TimeZoneThreshold(2823382800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            // Forward change: 4425843600 = 4425822000 + 21600, so local values in the skipped hour
            // still fall under SVET-5.
            threshold = new TimeZoneThreshold(4425843600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            // Backward change: this entry ends at 4441629600 + 18000, the first wall time that
            // repeats.
            threshold = new TimeZoneThreshold(4441647600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The repeated hour, from 4441647600 to 4441651200 (4441629600 + 21600), carries both
            // offsets, with SVEST-6 first. LocalToUtc likewise subtracts 6 hours throughout each
            // repeated hour.
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4441651200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            // Back to a single 18000 s offset, up to 4457358000 + 21600.
            threshold = new TimeZoneThreshold(4457379600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4473183600, offsets);
            // Same backward-change layout as before: the SVEST-6 entry ends 18000 past 4473165600,
            // and the two-offset entry ends 21600 past it.
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4473187200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4488915600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4504719600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4504723200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4520538000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4536266400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4536270000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4551994800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4567716000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4567719600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4583444400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4599165600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4599169200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4614894000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4630615200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4630618800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4646343600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4662064800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4662068400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4677793200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4693514400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4693518000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4709242800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            threshold = new TimeZoneThreshold(4725568800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "SVEST-6"));
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4725572400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVET-5"));
            threshold = new TimeZoneThreshold(4741293600, offsets);
            thresholds.Add(threshold);

            // 4757018400 is 4757004000 + 14400, the smaller SVET-4 offset that follows. The SVET-5
            // entry before it ends only 18000 past its UTC value, 4741293600, with no two-offset
            // entry, because SVEST-5 keeps the same 18000 s.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "SVEST-5"));
            threshold = new TimeZoneThreshold(4757018400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // Repeated hour of the 18000-to-14400 change, up to 4757004000 + 18000, again listing
            // the outgoing offset first.
            offsets.Add(new TimeZoneOffset(18000, "SVEST-5"));
            offsets.Add(new TimeZoneOffset(14400, "SVET-4"));
            threshold = new TimeZoneThreshold(4757022000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // SVET-4 up to 4766680800 + 18000. The change to YEKT-5 is forward, so no two-offset
            // entry follows.
            offsets.Add(new TimeZoneOffset(14400, "SVET-4"));
            threshold = new TimeZoneThreshold(4766698800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // YEKT-5 up to 4772714400 + 21600. From here each YEKST-6 entry is followed by a
            // two-offset entry for its repeated hour.
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4772736000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4788453600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4788457200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4804196400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4819917600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4819921200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4835646000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4851367200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4851370800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4867095600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4882816800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4882820400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4899150000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4917290400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4917294000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4930599600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4948740000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4948743600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4962049200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(4980189600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4980193200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(4993498800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5012244000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5012247600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5024948400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5043693600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5043697200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5056398000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5075143200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5075146800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5088452400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5106592800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5106596400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5119902000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5138042400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5138046000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5151351600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5170096800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5170100400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5182801200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5201546400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5201550000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5214250800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5232996000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5232999600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5245700400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5264445600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5264449200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5277754800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5295895200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5295898800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5309204400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5327344800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5327348400, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5340654000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            threshold = new TimeZoneThreshold(5359399200, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKST-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5359402800, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5372103600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // YEKT-6 ends at 5485176000 + 18000. The following entry covers the repeated hour up
            // to 5485176000 + 21600 with both offsets.
            offsets.Add(new TimeZoneOffset(21600, "YEKT-6"));
            threshold = new TimeZoneThreshold(5485194000, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(21600, "YEKT-6"));
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(5485197600, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // Final entry, 6216807600 + 18000. With no later UTC entry to take an offset from, it
            // adds its own 18000.
            offsets.Add(new TimeZoneOffset(18000, "YEKT-5"));
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);

            // Returned wrapped, like the UTC list, and cached by GetLocalThresholds.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Created once and cached, using the same double-checked locking as the threshold
                // lists.
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        // The second null test inside the lock keeps a thread that waited from
                        // replacing an instance another thread has already stored.
                        if (_infoObj == null) _infoObj = new TimeZoneThresholdInfo(this);
                    }
                }
                return _infoObj;
            }
        }

        /// <summary>
        /// Declared after its first use in the getter. Field initializers run in the constructor
        /// before any member can be called, so it is never null when the lock is taken.
        /// </summary>
        private readonly object _lockInfoObj = new object();
    }
}
