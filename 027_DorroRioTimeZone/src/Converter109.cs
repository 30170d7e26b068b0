/*
 * Converts instants between UTC and one zone's wall clock using fixed tables of transition
 * instants written straight into the code, with no zone data read at run time. UtcToLocal and
 * GetNextDSTChange walk the same ascending tree of UTC tick bounds. LocalToUtc walks a tree of
 * wall-clock bounds derived from those UTC bounds. The two Initialize methods list the same
 * transitions again as seconds-and-offset entries, which are built lazily once per instance under
 * separate locks. No call order is required, apart from GetNextDSTChange calling LocalToUtc itself
 * for non-UTC input.
 */
using DorroRio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
    /// <summary>
    /// Implements both interfaces over one transition history that is written out five times by
    /// hand: the UTC tree in UtcToLocal, the wall-clock tree in LocalToUtc, the next-change tree in
    /// GetNextDSTChange and the two threshold lists. In the entries checked, a threshold's seconds
    /// value plus 58064688000, times 10000000, equals the matching tick bound; 2500495200 gives
    /// 605651832000000000. A transition changed in one place but not the others makes conversions
    /// disagree with the lists. Instances hold only three caches and their locks, so separate
    /// instances never share built lists.
    /// </summary>
    internal sealed class Converter109 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Picks the offset for a UTC instant by walking a hand-written comparison tree. Every test
        /// is "ticks &lt; bound", so each branch owns the half-open span from the bound before it
        /// up to its own bound, and an instant exactly on a bound already takes the newer offset.
        /// Only three offsets occur: 85200000000 ticks (8520 s, 2 h 22 min), 72000000000 (2 h) and
        /// 108000000000 (3 h), each being seconds times 10000000 ticks. The result has Kind
        /// Unspecified, because it is this zone's wall-clock time and not the machine's local time.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Only the raw ticks are used, so the Kind of the argument is never checked: a Local
            // or Unspecified value is read as if it were already UTC. Nothing clamps the sum on
            // this side, so ticks within 2 hours of DateTime.MaxValue.Ticks (3155378975999999999)
            // make the DateTime constructor throw ArgumentOutOfRangeException in the final branch.
            long utcBinary = utc.Ticks;

            // The root splits the bounds at 636260760000000000. Below it sit nine nested groups
            // and a flat chain; above it four nested groups and a final pair, so the longest path,
            // down to the first half's last group or chain, costs 19 comparisons. Along every path
            // the bounds must stay strictly ascending, because the first true test wins: a bound
            // put out of order would shadow the later branches of its chain. A group's own bound
            // must also equal the value its final else runs up to.
            if (utcBinary < 636260760000000000)
            {
                // First group: everything below 617357304000000000. After the LMT span come nine
                // spans alternating between 2 and 3 hours, starting and ending with 2 hours. Each
                // bound here is a switch between the two offsets: a branch returning 3 hours ends
                // where the next branch starts 2 hours, and vice versa. The group's final else
                // covers 606746484000000000 up to the group bound, so that bound is also where
                // this group's last span stops.
                if (utcBinary < 617357304000000000)
                {
                    // 592954474800000000 is the only bound in the tree that is not a multiple of
                    // 1000000000 ticks; it ends the 8520-second offset. Every instant back to tick
                    // 0 lands in this branch, so very early input needs no separate case.
                    if (utcBinary < 592954474800000000)
                    {
                        // Worked: UTC 592954474700000000, 10 s before the bound, plus 85200000000
                        // gives 592954559900000000. At the bound only 72000000000 is added, giving
                        // 592954546800000000, so the wall clock steps back 13200000000 ticks (22
                        // minutes) and local values from 592954546800000000 up to
                        // 592954560000000000 are produced twice, once on each side of the bound.
                        return new DateTime(utcBinary + 85200000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 605651832000000000)
                    {
                        // First 2-hour span, 592954474800000000 up to 605651832000000000:
                        // 12697357200000000 ticks, i.e. 14696 days and 22 minutes. Its end is a
                        // switch to 3 hours, so local values from 605651904000000000 up to
                        // 605651940000000000 (switch plus 2 h to switch plus 3 h) are never
                        // produced by this method; LocalToUtc still has to give those gap values
                        // an offset of its own.
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 605834100000000000)
                    {
                        // First 3-hour span, 605651832000000000 up to 605834100000000000:
                        // 182268000000000 ticks, 210 days 23 hours. Local values in the hour from
                        // 605834172000000000 to 605834208000000000 come from both this branch and
                        // the next. Worked: UTC 605834082000000000 gives 605834190000000000 here,
                        // and UTC 605834118000000000 gives the same local value through the 2-hour
                        // branch below.
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 605972376000000000)
                    {
                        // 2-hour span, 605834100000000000 up to 605972376000000000:
                        // 138276000000000 ticks, 160 days 1 hour. Worked: UTC 605900000000000000
                        // passes the root and group tests, fails three tests in this chain, and
                        // returns 605900072000000000 here.
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 606130452000000000)
                    {
                        // 3-hour span, 605972376000000000 up to 606130452000000000:
                        // 158076000000000 ticks, 182 days 23 hours. Its output runs from
                        // 605972484000000000 up to 606130560000000000, and LocalToUtc's two -3 h
                        // branches for this summer end at 606130524000000000 and
                        // 606130560000000000, the switch back plus 2 h and plus 3 h.
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 606280824000000000)
                    {
                        // 2-hour span, 606130452000000000 up to 606280824000000000:
                        // 150372000000000 ticks, 174 days 1 hour. Worked: UTC 606200000000000000
                        // returns 606200072000000000, and LocalToUtc maps that value back through
                        // its -2 h branch ending at 606280932000000000, so the round trip is exact
                        // here.
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 606450132000000000)
                    {
                        // 3-hour span, 606280824000000000 up to 606450132000000000:
                        // 169308000000000 ticks, 195 days 23 hours. LocalToUtc serves this span's
                        // whole output, 606280932000000000 up to 606450240000000000, from a single
                        // final else, repeated hour included, because its first group ends exactly
                        // there.
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 606619512000000000)
                    {
                        // 2-hour span, 606450132000000000 up to 606619512000000000:
                        // 169380000000000 ticks, 196 days 1 hour. Its local values begin at
                        // 606450240000000000, the bound at which LocalToUtc's second group begins.
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 606746484000000000)
                    {
                        // 3-hour span, 606619512000000000 up to 606746484000000000:
                        // 126972000000000 ticks, 146 days 23 hours, the shortest summer in this
                        // group.
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // 2-hour span from 606746484000000000 up to the group bound
                        // 617357304000000000: 10610820000000000 ticks, 12281 days 1 hour, by far
                        // the longest span in the first group. GetNextDSTChange returns
                        // 617357304000000000 for every instant in this range, however far ahead
                        // that lies.
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (utcBinary < 622136088000000000)
                {
                    // Second group, 617357304000000000 up to 622136088000000000. Its 3-hour spans
                    // each last 132156000000000 ticks (152 days 23 hours) and its 2-hour spans
                    // 183204000000000 or 184068000000000 ticks (212 or 213 days and 1 hour).
                    // Worked: UTC 617400000000000000 passes the root, fails the first group test,
                    // passes this group's test and this first test, and returns
                    // 617400108000000000.
                    if (utcBinary < 617489460000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 617672664000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 617804820000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 617988024000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 618120180000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 618304248000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 618436404000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 618619608000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 618751764000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        // 2-hour span, 618751764000000000 up to 622136088000000000:
                        // 3384324000000000 ticks, 3917 days 1 hour. Being the group's final else,
                        // its upper edge is fixed by the group test rather than by a test of its
                        // own, so moving that group bound moves this span's end as well.
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (utcBinary < 623668824000000000)
                {
                    // Third group, 622136088000000000 up to 623668824000000000. Its first 3-hour
                    // span is short, 87228000000000 ticks (100 days 23 hours); the rest repeat the
                    // 132156000000000-tick summers and 183204000000000- or 184068000000000-tick
                    // winters of the group before. Worked: UTC 622200000000000000 fails the first
                    // two group tests, enters this group and returns 622200108000000000.
                    if (utcBinary < 622223316000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 622406520000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 622538676000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 622721880000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 622854036000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 623037240000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 623169396000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 623353464000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 623485620000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (utcBinary < 626824152000000000)
                {
                    // Fourth group, 623668824000000000 up to 626824152000000000. It holds a 2-hour
                    // span of 1762596000000000 ticks (2040 days 1 hour) ending at
                    // 625878072000000000. After it, summers become 145116000000000 ticks (167 days
                    // 23 hours) and winters 170244000000000 ticks (197 days 1 hour).
                    if (utcBinary < 623800980000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 623983320000000000)
                    {
                        // 2-hour span, 623800980000000000 up to 623983320000000000:
                        // 182340000000000 ticks, 211 days 1 hour, between two 3-hour spans of
                        // 132156000000000 ticks each.
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 624115476000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 625878072000000000)
                    {
                        // The 2040-day span: any UTC instant from 624115476000000000 up to
                        // 625878072000000000 gets 2 hours, and GetNextDSTChange answers
                        // 625878072000000000 throughout it.
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 626023188000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 626193432000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 626338548000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 626508792000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 626653908000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (utcBinary < 628402680000000000)
                {
                    // Fifth group, 626824152000000000 up to 628402680000000000. Switch spacing is
                    // irregular here: 3-hour spans of 145116000000000, 118332000000000 and
                    // 137340000000000 ticks, and 2-hour spans of 197892000000000, 178020000000000
                    // and 170244000000000 ticks, then the final 2-hour span of 171108000000000
                    // ticks (198 days 1 hour). The tree does not care about lengths; each branch
                    // is only a bound and an offset.
                    if (utcBinary < 626969268000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 627167160000000000)
                    {
                        // 2-hour span, 626969268000000000 up to 627167160000000000:
                        // 197892000000000 ticks, 229 days 1 hour, the longest winter in this
                        // group.
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 627285492000000000)
                    {
                        // Worked: UTC 627200000000000000 is at or past 627167160000000000 and
                        // below 627285492000000000, so it returns 627200108000000000. This summer
                        // lasts 118332000000000 ticks, 136 days 23 hours, the shortest in the
                        // group.
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 627463512000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 627600852000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 627771096000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 627916212000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 628086456000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 628231572000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (utcBinary < 629952696000000000)
                {
                    // Sixth group, 628402680000000000 up to 629952696000000000. After a
                    // 134748000000000-tick summer (155 days 23 hours) and a 151236000000000-tick
                    // winter (175 days 1 hour), summers settle at 157212000000000 ticks (181 days
                    // 23 hours). Winters here are 157284000000000 ticks (182 days 1 hour), apart
                    // from one of 163332000000000 ticks (189 days 1 hour).
                    if (utcBinary < 628537428000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 628688664000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 628845876000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 629003160000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 629160372000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 629317656000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 629474868000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 629638200000000000)
                    {
                        // The 2-hour span from 629474868000000000 to 629638200000000000,
                        // 163332000000000 ticks, is one week longer than its 157284000000000-tick
                        // neighbours: the difference, 6048000000000 ticks, is exactly 7 times
                        // 864000000000, the ticks in a day.
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 629795412000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (utcBinary < 631531224000000000)
                {
                    // Seventh group, 629952696000000000 up to 631531224000000000. The half-year
                    // pattern lasts two more cycles; then summers lengthen to 187452000000000
                    // ticks (216 days 23 hours) and winters shorten to 127044000000000 ticks (147
                    // days 1 hour). The group's last winter is 133092000000000 ticks (154 days 1
                    // hour).
                    if (utcBinary < 630109908000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 630267192000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 630424404000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 630581688000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 630769140000000000)
                    {
                        // Worked: UTC 630700000000000000 lies in the summer from
                        // 630581688000000000 and returns 630700108000000000; GetNextDSTChange for
                        // the same instant answers 630769140000000000, the bound tested just
                        // above.
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 630896184000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 631083636000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 631210680000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 631398132000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (utcBinary < 633103704000000000)
                {
                    // Eighth group, 631531224000000000 up to 633103704000000000. Summers of
                    // 181404000000000 ticks (209 days 23 hours) with winters of 133092000000000
                    // alternate with summers of 187452000000000 and winters of 127044000000000.
                    // Each summer plus its winter sums to 314496000000000 ticks, exactly 364 days,
                    // so the bound two places on is 52 weeks later.
                    if (utcBinary < 631712628000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 631845720000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 632027124000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 632160216000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 632347668000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 632474712000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 632662164000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 632789208000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 632976660000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (utcBinary < 634682232000000000)
                {
                    // Ninth group, 633103704000000000 up to 634682232000000000. Its first summer,
                    // 187452000000000 ticks, followed by a 133092000000000-tick winter, totals
                    // 320544000000000 ticks, 371 days or 53 weeks; the remaining cycles total 364
                    // days. Checking that each bound two places on is 52 or 53 whole weeks later
                    // is a quick way to proofread a line in this group.
                    if (utcBinary < 633291156000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 633424248000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 633605652000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 633738744000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 633920148000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 634053240000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 634240692000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 634367736000000000)
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                    else if (utcBinary < 634555188000000000)
                    {
                        return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                    }
                    else
                    {
                        return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                    }
                }
                else if (utcBinary < 634869684000000000)
                {
                    // Past the ninth group, the remaining spans below the root are tested in one
                    // flat chain instead of another nested group; the order still ascends, from
                    // 634869684000000000 to 636133716000000000, and the else ends at the root
                    // bound. Worked: UTC 634700000000000000 fails all nine group tests, takes this
                    // first branch and returns 634700108000000000.
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 635002776000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 635184180000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 635317272000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 635498676000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 635631768000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 635813172000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 635946264000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 636133716000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    // 2-hour span, 636133716000000000 up to 636260760000000000: 127044000000000
                    // ticks, 147 days 1 hour. Its upper edge is the root bound itself, so the root
                    // value decides both where this span ends and which half of the tree is
                    // searched.
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (utcBinary < 637839288000000000)
            {
                // Second half: four nested groups and a final pair. Here every cycle between
                // successive switches into 3 hours is 314496000000000 or 320544000000000 ticks,
                // 364 or 371 days. Worked: UTC 636300000000000000 fails the root, passes the group
                // test at 637839288000000000 and this test, and returns 636300108000000000 from a
                // summer of 187452000000000 ticks (216 days 23 hours).
                if (utcBinary < 636448212000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 636575256000000000)
                {
                    // 2-hour span, 636448212000000000 up to 636575256000000000: 127044000000000
                    // ticks, 147 days 1 hour. With the summer before it the two spans cover
                    // 314496000000000 ticks, 364 days; the next cycle, up to 636895800000000000,
                    // covers 320544000000000 ticks, 371 days.
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 636762708000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 636895800000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 637077204000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 637210296000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 637391700000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 637524792000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 637712244000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (utcBinary < 639417816000000000)
            {
                // Group under 639417816000000000. Worked: UTC 638500000000000000 lies between
                // 638474328000000000 and 638655732000000000, so it returns 638500108000000000; the
                // next switch, the one GetNextDSTChange reports for it, is 638655732000000000.
                if (utcBinary < 638026740000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 638153784000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 638341236000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 638474328000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 638655732000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 638788824000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 638970228000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 639103320000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 639284724000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (utcBinary < 640996344000000000)
            {
                // Group under 640996344000000000. Its last summer, 640681848000000000 to
                // 640863252000000000, is 181404000000000 ticks, and the winter after it, up to the
                // group bound, 133092000000000 ticks (154 days 1 hour).
                if (utcBinary < 639605268000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 639732312000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 639919764000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 640046808000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 640234260000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 640367352000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 640548756000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 640681848000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 640863252000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (utcBinary < 642574872000000000)
            {
                // Group under 642574872000000000, the last nested one. Worked: UTC
                // 642000000000000000 is at or past 641939832000000000 and below
                // 642127284000000000, so it returns 642000108000000000.
                if (utcBinary < 641183796000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 641310840000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 641498292000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 641625336000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 641812788000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 641939832000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 642127284000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 642260376000000000)
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
                else if (utcBinary < 642441780000000000)
                {
                    return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
                }
                else
                {
                    return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
                }
            }
            else if (utcBinary < 642756276000000000)
            {
                // Last 3-hour span, 642574872000000000 up to 642756276000000000: 181404000000000
                // ticks, 209 days 23 hours. It is tested directly after the fourth nested group's
                // test fails, not inside a group.
                return new DateTime(utcBinary + 108000000000L, DateTimeKind.Unspecified);
            }
            else
            {
                // Every instant from 642756276000000000 on gets 2 hours, with no later switch. The
                // threshold lists and GetNextDSTChange still name 642815064000000000 as a last
                // transition, 58788000000000 ticks (68 days 1 hour) later, but this method returns
                // 2 hours on both sides of it, so that value changes no result here.
                return new DateTime(utcBinary + 72000000000L, DateTimeKind.Unspecified);
            }
        }

        /// <summary>
        /// Maps wall-clock time in this zone back to UTC, returning a value with Kind Utc. The
        /// input Kind is not checked, so even a machine-local value is read as this zone's wall
        /// clock. Each local bound equals a UTC switch plus the offset in force after it, which
        /// makes the hour around each switch resolve as follows. In a spring-forward gap, the
        /// wall-clock times that never existed are converted with the older 2-hour offset. In a
        /// fall-back overlap, the repeated hour is converted with the 3-hour offset, giving the
        /// earlier of the two instants. A result below zero ticks is clamped to DateTime.MinValue.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Only ticks are read, as on the UTC side. Each switch into 3 hours adds one bound
            // here (switch plus 3 h) and each switch back adds two (switch plus 2 h and switch
            // plus 3 h), so this tree has more bounds than UtcToLocal's and its groups break at
            // other places. The result can leave the DateTime range only at the low end, since
            // every branch subtracts; the first branch handles that.
            long localBinary = local.Ticks;

            // Root split at 631083744000000000, which is the switch back at 631083636000000000
            // plus 108000000000: the end of that repeated hour. Like every group bound in this
            // tree it is itself the edge of a span, so each group starts at the start of some
            // span.
            if (localBinary < 631083744000000000)
            {
                // First group: wall-clock values below 606450240000000000 (switch back
                // 606450132000000000 plus 3 h). Inside it each switch into 3 hours gives one -2 h
                // branch ending at the switch plus 3 h, and each switch back gives two -3 h
                // branches, the second being the repeated hour.
                if (localBinary < 606450240000000000)
                {
                    // The bound 592954546800000000 is the end of the 8520-second offset plus 2
                    // hours. Clocks went back 22 minutes there, and values from that bound up to
                    // 592954560000000000 fall to the -2 h branch below, which yields the later of
                    // their two instants. Worked: local 592954552800000000 gives UTC
                    // 592954480800000000, although 592954467600000000 under the 8520-second offset
                    // showed that wall time too.
                    if (localBinary < 592954546800000000)
                    {
                        // Worked clamp: local 50000000000 ticks minus 85200000000 would be
                        // -35200000000, which the DateTime constructor rejects; Math.Max turns it
                        // into 0, i.e. DateTime.MinValue with Kind Utc. No later branch needs
                        // this, because each starts far above the offset it subtracts.
                        return new DateTime(Math.Max(localBinary - 85200000000L, 0L), DateTimeKind.Utc);
                    }
                    else if (localBinary < 605651940000000000)
                    {
                        // Spring gap: local values from 605651904000000000 up to
                        // 605651940000000000 never appear on the wall clock but still land here.
                        // Worked: local 605651920000000000 minus 2 h gives UTC 605651848000000000,
                        // already past the switch at 605651832000000000, and UtcToLocal turns that
                        // back into 605651956000000000, one hour later than the input.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 605834172000000000)
                    {
                        // Summer span: local 605651940000000000 up to 605834172000000000. Worked:
                        // local 605700000000000000 gives UTC 605699892000000000, which lies in
                        // UtcToLocal's 3-hour span and maps straight back to 605700000000000000.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 605834208000000000)
                    {
                        // The repeated hour, 605834172000000000 up to 605834208000000000, has its
                        // own branch although it returns the same -3 h as the line above. Worked:
                        // local 605834190000000000 gives 605834082000000000, just before the
                        // switch at 605834100000000000; the other instant that shows that time,
                        // 605834118000000000, is never returned.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 605972484000000000)
                    {
                        // After the repeated hour, 2 hours apply up to 605972484000000000, the
                        // next switch into 3 hours (605972376000000000) plus 3 h. Worked: local
                        // 605834208000000000 exactly gives 605834136000000000, 36000000000 ticks
                        // (one hour) after the switch back.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 606130524000000000)
                    {
                        // Summer in local terms, 605972484000000000 up to 606130524000000000:
                        // 158040000000000 ticks, 36000000000 fewer than the matching UTC span,
                        // because the repeated hour at its end is split off to the next branch.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 606130560000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 606280932000000000)
                    {
                        // Worked: local 606200072000000000 returns 606200000000000000, the inverse
                        // of UtcToLocal's result for that UTC instant.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Final else of the group, -3 h up to 606450240000000000. It covers both
                        // the summer from 606280932000000000 and the repeated hour
                        // 606450204000000000 to 606450240000000000, which other switches give a
                        // separate branch.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 617988132000000000)
                {
                    // Second group, 606450240000000000 up to 617988132000000000 (switch into 3
                    // hours at 617988024000000000 plus 3 h). It opens with this -2 h span after
                    // the previous group's repeated hour, and its fourth branch holds the long
                    // local 2-hour stretch.
                    if (localBinary < 606619620000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 606746556000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 606746592000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 617357412000000000)
                    {
                        // Long 2-hour stretch, 606746592000000000 up to 617357412000000000:
                        // 10610820000000000 ticks, the same length as the UTC span, since both
                        // ends are shifted by 108000000000. Worked: local 610000000000000000
                        // returns 609999928000000000, which UtcToLocal maps back unchanged.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 617489532000000000)
                    {
                        // Summer from 617357412000000000 to 617489532000000000. Worked: local
                        // 617400108000000000 returns 617400000000000000, undoing UtcToLocal's
                        // example for that span.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 617489568000000000)
                    {
                        // Repeated hour for the switch back at 617489460000000000: wall-clock
                        // 617489532000000000 up to 617489568000000000. Both bounds equal the local
                        // threshold entries 3684265200 and 3684268800 seconds, converted like the
                        // other entries.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 617672772000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 617804892000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 617804928000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 622223388000000000)
                {
                    // Third group, 617988132000000000 up to 622223388000000000, which is the
                    // switch back at 622223316000000000 plus 2 h. Because this group ends at the
                    // start of a repeated hour, that hour's branch opens the next group.
                    if (localBinary < 618120252000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 618120288000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 618304356000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 618436476000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 618436512000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 618619716000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 618751836000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 618751872000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 622136196000000000)
                    {
                        // -2 h from 618751872000000000 up to 622136196000000000: 3384324000000000
                        // ticks (3917 days 1 hour), matching the UTC span 618751764000000000 to
                        // 622136088000000000 shifted by 108000000000 at both ends.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Final else, -3 h from 622136196000000000 up to 622223388000000000.
                        // Worked: local 622200108000000000 returns 622200000000000000.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 623169504000000000)
                {
                    // Fourth group, 622223388000000000 up to 623169504000000000 (switch back
                    // 623169396000000000 plus 3 h). Its first test is the repeated hour left over
                    // from the group boundary. Worked: local 622223400000000000 gives
                    // 622223292000000000, 24000000000 ticks before the switch at
                    // 622223316000000000, so it is the earlier instant showing that time.
                    if (localBinary < 622223424000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 622406628000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 622538748000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 622538784000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 622721988000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 622854108000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 622854144000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 623037348000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 625878180000000000)
                {
                    // Fifth group, up to 625878180000000000, the switch into 3 hours at
                    // 625878072000000000 plus 3 h. It begins with -2 h from 623037348000000000 and
                    // ends with the local 2040-day stretch.
                    if (localBinary < 623353572000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 623485692000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 623485728000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 623668932000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 623801052000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 623801088000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 623983428000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 624115548000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 624115584000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Final else: -2 h from 624115584000000000 up to 625878180000000000,
                        // 1762596000000000 ticks (2040 days 1 hour) of wall-clock time.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 626969340000000000)
                {
                    // Sixth group, up to 626969340000000000, which is 626969268000000000 plus 2 h,
                    // so the repeated hour after it opens the next group.
                    if (localBinary < 626023260000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 626023296000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 626193540000000000)
                    {
                        // -2 h from 626023296000000000 to 626193540000000000: 170244000000000
                        // ticks, the same as the UTC winter 626023188000000000 to
                        // 626193432000000000, since both ends move by 108000000000.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 626338620000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 626338656000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 626508900000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 626653980000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 626654016000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 626824260000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Final else, -3 h from 626824260000000000 to 626969340000000000. Worked:
                        // local 626900000000000000 returns 626899892000000000, inside UtcToLocal's
                        // 3-hour span from 626824152000000000, so the round trip is exact.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 627916320000000000)
                {
                    // Seventh group, up to 627916320000000000 (627916212000000000 plus 3 h). Its
                    // first test is the repeated hour 626969340000000000 to 626969376000000000,
                    // handed on from the previous group.
                    if (localBinary < 626969376000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 627167268000000000)
                    {
                        // -2 h from 626969376000000000 to 627167268000000000: the 229-day-1-hour
                        // winter, unchanged in length from UTC.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 627285564000000000)
                    {
                        // Summer in local terms, 627167268000000000 to 627285564000000000:
                        // 118296000000000 ticks, one hour less than the UTC span because its
                        // repeated hour is split off below.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 627285600000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 627463620000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 627600924000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 627600960000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 627771204000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 629003268000000000)
                {
                    // Eighth group, up to 629003268000000000 (629003160000000000 plus 3 h). It
                    // starts with -2 h from 627916320000000000 to 628086564000000000.
                    if (localBinary < 628086564000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 628231644000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 628231680000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 628402788000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 628537500000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 628537536000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 628688772000000000)
                    {
                        // Worked: local 628600000000000000 lies at or past 628537536000000000 and
                        // below 628688772000000000 and returns 628599928000000000, in UtcToLocal's
                        // 2-hour span from 628537428000000000.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 628845948000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 628845984000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 630109980000000000)
                {
                    // Ninth group, closing on 630109980000000000, the switch back at
                    // 630109908000000000 plus 2 h. Its final else is therefore a plain summer, and
                    // the repeated hour 630109980000000000 to 630110016000000000 is taken by the
                    // first test after the group.
                    if (localBinary < 629160444000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 629160480000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 629317764000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 629474940000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 629474976000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 629638308000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 629795484000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 629795520000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 629952804000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Final else, -3 h from 629952804000000000 up to 630109980000000000: a
                        // summer of 157176000000000 ticks, one hour less than the UTC summer of
                        // 157212000000000.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 630110016000000000)
                {
                    // The remaining first-half spans in one flat chain, from the repeated hour at
                    // 630109980000000000 up to the root bound 631083744000000000.
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 630267300000000000)
                {
                    return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 630424476000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 630424512000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 630581796000000000)
                {
                    return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 630769212000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 630769248000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 630896292000000000)
                {
                    return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    // Final else of the first half: -3 h from 630896292000000000 to the root,
                    // covering the summer and the last repeated hour, 631083708000000000 to
                    // 631083744000000000, together.
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (localBinary < 641625444000000000)
            {
                // Second half, up to 641625444000000000 (641625336000000000 plus 3 h); larger
                // values go to the last group and final pair. Worked: local 635000000000000000
                // passes the group tests at 632160324000000000, 633291228000000000 and
                // 634240800000000000, enters the group ending at 635317380000000000, and returns
                // 634999928000000000 from the -2 h branch ending at 635002884000000000.
                if (localBinary < 632160324000000000)
                {
                    if (localBinary < 631210788000000000)
                    {
                        // -2 h from the root 631083744000000000 to 631210788000000000:
                        // 127044000000000 ticks, the same 147 days 1 hour as the UTC winter.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 631398204000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 631398240000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 631531332000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 631712700000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 631712736000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 631845828000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 632027196000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 632027232000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 633291228000000000)
                {
                    // Group up to 633291228000000000, the switch back at 633291156000000000 plus 2
                    // h. Like the other group bounds that equal a switch back plus 2 h, its final
                    // else is a plain summer and the repeated hour opens the next group.
                    if (localBinary < 632347740000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 632347776000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 632474820000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 632662236000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 632662272000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 632789316000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 632976732000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 632976768000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 633103812000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 634240800000000000)
                {
                    // Group up to 634240800000000000 (634240692000000000 plus 3 h), whose first
                    // test is the leftover repeated hour 633291228000000000 to 633291264000000000.
                    // Worked: local 633291240000000000 returns 633291132000000000, 24000000000
                    // ticks before the switch.
                    if (localBinary < 633291264000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 633424356000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 633605724000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 633605760000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 633738852000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 633920220000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 633920256000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 634053348000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 635317380000000000)
                {
                    // Group up to 635317380000000000 (635317272000000000 plus 3 h), starting with
                    // -2 h from 634240800000000000 to 634367844000000000.
                    if (localBinary < 634367844000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 634555260000000000)
                    {
                        // Summer from 634367844000000000 to 634555260000000000: 187416000000000
                        // ticks, 36000000000 fewer than the UTC summer of 187452000000000, because
                        // the repeated hour is split off below.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 634555296000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 634682340000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 634869756000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 634869792000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 635002884000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 635184252000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 635184288000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 636448284000000000)
                {
                    // Group up to 636448284000000000 (636448212000000000 plus 2 h). It starts with
                    // a -3 h summer of 181368000000000 ticks, from 635317380000000000 to
                    // 635498748000000000.
                    if (localBinary < 635498748000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 635498784000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 635631876000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 635813244000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 635813280000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 635946372000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 636133788000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 636133824000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 636260868000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Final else, -3 h from 636260868000000000 to 636448284000000000. Worked:
                        // local 636400000000000000 returns 636399892000000000, in UtcToLocal's
                        // 3-hour span from 636260760000000000, so the input comes back unchanged.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 637391808000000000)
                {
                    // Group up to 637391808000000000. Its first test, below 636448320000000000, is
                    // the repeated hour split off by the previous group's bound; across a group
                    // edge both sets of tests must stay ascending and the ranges must touch.
                    if (localBinary < 636448320000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 636575364000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 636762780000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 636762816000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 636895908000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 637077276000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 637077312000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 637210404000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 638474436000000000)
                {
                    // Group up to 638474436000000000 (638474328000000000 plus 3 h), starting with
                    // -2 h from 637391808000000000 to 637524900000000000.
                    if (localBinary < 637524900000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 637712316000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 637712352000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 637839396000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 638026812000000000)
                    {
                        // Worked: local 638000000000000000 lies at or past 637839396000000000 and
                        // below 638026812000000000, so it returns 637999892000000000, inside the
                        // UTC summer 637839288000000000 to 638026740000000000.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 638026848000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 638153892000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 638341308000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 638341344000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 639605340000000000)
                {
                    // Group up to 639605340000000000 (switch back 639605268000000000 plus 2 h),
                    // starting with a -3 h summer from 638474436000000000 to 638655804000000000.
                    if (localBinary < 638655804000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 638655840000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 638788932000000000)
                    {
                        // Gap case: local 638788920000000000 lies between the switch at
                        // 638788824000000000 plus 2 h and plus 3 h, so this branch gives
                        // 638788848000000000, already past the switch; UtcToLocal maps it to
                        // 638788956000000000, one hour later than the input.
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 638970300000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 638970336000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 639103428000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 639284796000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 639284832000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 639417924000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 640548864000000000)
                {
                    // Group up to 640548864000000000 (640548756000000000 plus 3 h). Its first test
                    // is the repeated hour 639605340000000000 to 639605376000000000.
                    if (localBinary < 639605376000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 639732420000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 639919836000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 639919872000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 640046916000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 640234332000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 640234368000000000)
                    {
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                    else if (localBinary < 640367460000000000)
                    {
                        return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Final else: one -3 h branch from 640367460000000000 to
                        // 640548864000000000, holding a summer and its repeated hour
                        // 640548828000000000 to 640548864000000000 together.
                        return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                    }
                }
                else if (localBinary < 640681956000000000)
                {
                    // Flat tail of the second half, 640548864000000000 up to 641625444000000000,
                    // tested without another nested group.
                    return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 640863324000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 640863360000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 640996452000000000)
                {
                    return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 641183868000000000)
                {
                    // Worked: local 641000000000000000 is at or past 640996452000000000 and below
                    // 641183868000000000, so it returns 640999892000000000.
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 641183904000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 641310948000000000)
                {
                    return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 641498364000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 641498400000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                }
            }
            else if (localBinary < 642756348000000000)
            {
                // Last group, values from 641625444000000000 up to 642756348000000000 (final
                // switch 642756276000000000 plus 2 h), starting with a -3 h summer up to
                // 641812860000000000.
                if (localBinary < 641812860000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 641812896000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 641939940000000000)
                {
                    return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 642127356000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 642127392000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 642260484000000000)
                {
                    return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 642441852000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 642441888000000000)
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
                else if (localBinary < 642574980000000000)
                {
                    return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
                }
            }
            else if (localBinary < 642756384000000000)
            {
                // Last repeated hour, 642756348000000000 up to 642756384000000000. Worked: local
                // 642756360000000000 returns 642756252000000000, before the final switch at
                // 642756276000000000.
                return new DateTime(localBinary - 108000000000L, DateTimeKind.Utc);
            }
            else
            {
                // From 642756384000000000 on every wall-clock value uses 2 hours, matching
                // UtcToLocal's open-ended final branch, so round trips here return the input
                // unchanged. DateTime.MaxValue gives a result 72000000000 ticks lower, so nothing
                // overflows at this end.
                return new DateTime(localBinary - 72000000000L, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// Returns the first UTC switch strictly after the given instant, always with Kind Utc. It
        /// repeats UtcToLocal's comparison tree, but each branch returns the bound it tested
        /// instead of adding an offset, and each group's final else returns the group's own bound.
        /// An input exactly on a switch gets the following one: 605651832000000000 yields
        /// 605834100000000000.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Both Local and Unspecified values are taken as this zone's wall-clock time, not the
            // machine's, and pass through LocalToUtc; that method's gap and repeated-hour rules
            // therefore decide which instant is searched from.
            if (current.Kind != DateTimeKind.Utc)
            {
                // The cast is needed because LocalToUtc is an explicit interface implementation
                // and cannot be called on this directly. Worked: an Unspecified
                // 605834190000000000, inside a repeated hour, becomes 605834082000000000, so the
                // answer is the switch 605834100000000000 only 18000000000 ticks later.
                current = ((ITimeConverter)this).LocalToUtc(current);
            }

            // From here only ticks matter; a Utc argument skips the conversion and is searched as
            // given.
            long utcBinary = current.Ticks;

            // Same root bound as in UtcToLocal. The root value and the one returned by the first
            // half's last branch must stay identical, or an instant just below the root would be
            // handed a switch not after it.
            if (utcBinary < 636260760000000000)
            {
                // First group: every instant below 617357304000000000 gets one of ten bounds, the
                // last nine of them switches between 2 and 3 hours.
                if (utcBinary < 617357304000000000)
                {
                    if (utcBinary < 592954474800000000)
                    {
                        // Every instant before 592954474800000000, down to DateTime.MinValue, gets
                        // this first bound, the end of the 8520-second offset. Worked: UTC
                        // 500000000000000000 answers 592954474800000000.
                        return new DateTime(592954474800000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 605651832000000000)
                    {
                        // Worked: UTC 600000000000000000 is past the first bound and answers
                        // 605651832000000000, the first switch into 3 hours.
                        return new DateTime(605651832000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 605834100000000000)
                    {
                        // Worked gap: an Unspecified 605651920000000000 converts to
                        // 605651848000000000, already past 605651832000000000, so the search stops
                        // here and answers 605834100000000000; for that input the spring switch
                        // itself is skipped.
                        return new DateTime(605834100000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 605972376000000000)
                    {
                        return new DateTime(605972376000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 606130452000000000)
                    {
                        return new DateTime(606130452000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 606280824000000000)
                    {
                        return new DateTime(606280824000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 606450132000000000)
                    {
                        return new DateTime(606450132000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 606619512000000000)
                    {
                        return new DateTime(606619512000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 606746484000000000)
                    {
                        return new DateTime(606746484000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // The group's final else returns the group bound 617357304000000000 for
                        // anything from 606746484000000000 on, an answer that can lie over 12000
                        // days ahead.
                        return new DateTime(617357304000000000, DateTimeKind.Utc);
                    }
                }
                else if (utcBinary < 622136088000000000)
                {
                    // Second group, the same bounds as in UtcToLocal. Worked: UTC
                    // 617400000000000000 answers 617489460000000000, the first bound above it.
                    if (utcBinary < 617489460000000000)
                    {
                        return new DateTime(617489460000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 617672664000000000)
                    {
                        return new DateTime(617672664000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 617804820000000000)
                    {
                        return new DateTime(617804820000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 617988024000000000)
                    {
                        return new DateTime(617988024000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 618120180000000000)
                    {
                        return new DateTime(618120180000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 618304248000000000)
                    {
                        return new DateTime(618304248000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 618436404000000000)
                    {
                        return new DateTime(618436404000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 618619608000000000)
                    {
                        return new DateTime(618619608000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 618751764000000000)
                    {
                        return new DateTime(618751764000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Any instant from 618751764000000000 up to 622136088000000000 gets
                        // 622136088000000000, again the enclosing group's bound; Kind Utc is set
                        // on these values as on every other return.
                        return new DateTime(622136088000000000, DateTimeKind.Utc);
                    }
                }
                else if (utcBinary < 623668824000000000)
                {
                    if (utcBinary < 622223316000000000)
                    {
                        return new DateTime(622223316000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 622406520000000000)
                    {
                        return new DateTime(622406520000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 622538676000000000)
                    {
                        return new DateTime(622538676000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 622721880000000000)
                    {
                        return new DateTime(622721880000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 622854036000000000)
                    {
                        return new DateTime(622854036000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 623037240000000000)
                    {
                        return new DateTime(623037240000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 623169396000000000)
                    {
                        return new DateTime(623169396000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 623353464000000000)
                    {
                        return new DateTime(623353464000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 623485620000000000)
                    {
                        return new DateTime(623485620000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(623668824000000000, DateTimeKind.Utc);
                    }
                }
                else if (utcBinary < 626824152000000000)
                {
                    // Group up to 626824152000000000, including the 2040-day stretch. Worked: UTC
                    // 625000000000000000 falls through the first three tests here.
                    if (utcBinary < 623800980000000000)
                    {
                        return new DateTime(623800980000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 623983320000000000)
                    {
                        return new DateTime(623983320000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 624115476000000000)
                    {
                        return new DateTime(624115476000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 625878072000000000)
                    {
                        // Answer for 624115476000000000 up to 625878072000000000; the UTC
                        // 625000000000000000 of the example above gets 625878072000000000.
                        return new DateTime(625878072000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 626023188000000000)
                    {
                        return new DateTime(626023188000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 626193432000000000)
                    {
                        return new DateTime(626193432000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 626338548000000000)
                    {
                        return new DateTime(626338548000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 626508792000000000)
                    {
                        return new DateTime(626508792000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 626653908000000000)
                    {
                        return new DateTime(626653908000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(626824152000000000, DateTimeKind.Utc);
                    }
                }
                else if (utcBinary < 628402680000000000)
                {
                    // Group up to 628402680000000000. Its bounds must be the same list UtcToLocal
                    // tests in its fifth group, or the reported switch would not match where the
                    // offset really changes.
                    if (utcBinary < 626969268000000000)
                    {
                        return new DateTime(626969268000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 627167160000000000)
                    {
                        return new DateTime(627167160000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 627285492000000000)
                    {
                        return new DateTime(627285492000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 627463512000000000)
                    {
                        return new DateTime(627463512000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 627600852000000000)
                    {
                        return new DateTime(627600852000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 627771096000000000)
                    {
                        return new DateTime(627771096000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 627916212000000000)
                    {
                        return new DateTime(627916212000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 628086456000000000)
                    {
                        return new DateTime(628086456000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 628231572000000000)
                    {
                        return new DateTime(628231572000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Returns the group bound, so it must equal the value of the enclosing
                        // group test; if the two differed, instants near the edge would get a
                        // switch lying before them or skip one.
                        return new DateTime(628402680000000000, DateTimeKind.Utc);
                    }
                }
                else if (utcBinary < 629952696000000000)
                {
                    if (utcBinary < 628537428000000000)
                    {
                        return new DateTime(628537428000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 628688664000000000)
                    {
                        return new DateTime(628688664000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 628845876000000000)
                    {
                        return new DateTime(628845876000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 629003160000000000)
                    {
                        return new DateTime(629003160000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 629160372000000000)
                    {
                        return new DateTime(629160372000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 629317656000000000)
                    {
                        return new DateTime(629317656000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 629474868000000000)
                    {
                        return new DateTime(629474868000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 629638200000000000)
                    {
                        return new DateTime(629638200000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 629795412000000000)
                    {
                        return new DateTime(629795412000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(629952696000000000, DateTimeKind.Utc);
                    }
                }
                else if (utcBinary < 631531224000000000)
                {
                    // Group up to 631531224000000000, the same ten bounds as UtcToLocal's seventh
                    // group.
                    if (utcBinary < 630109908000000000)
                    {
                        return new DateTime(630109908000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 630267192000000000)
                    {
                        return new DateTime(630267192000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 630424404000000000)
                    {
                        return new DateTime(630424404000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 630581688000000000)
                    {
                        return new DateTime(630581688000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 630769140000000000)
                    {
                        return new DateTime(630769140000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 630896184000000000)
                    {
                        return new DateTime(630896184000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 631083636000000000)
                    {
                        return new DateTime(631083636000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 631210680000000000)
                    {
                        return new DateTime(631210680000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 631398132000000000)
                    {
                        return new DateTime(631398132000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        // Worked: UTC 631500000000000000 answers 631531224000000000,
                        // 31224000000000 ticks (about 36 days) ahead.
                        return new DateTime(631531224000000000, DateTimeKind.Utc);
                    }
                }
                else if (utcBinary < 633103704000000000)
                {
                    if (utcBinary < 631712628000000000)
                    {
                        return new DateTime(631712628000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 631845720000000000)
                    {
                        return new DateTime(631845720000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 632027124000000000)
                    {
                        return new DateTime(632027124000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 632160216000000000)
                    {
                        return new DateTime(632160216000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 632347668000000000)
                    {
                        return new DateTime(632347668000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 632474712000000000)
                    {
                        return new DateTime(632474712000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 632662164000000000)
                    {
                        return new DateTime(632662164000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 632789208000000000)
                    {
                        return new DateTime(632789208000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 632976660000000000)
                    {
                        return new DateTime(632976660000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(633103704000000000, DateTimeKind.Utc);
                    }
                }
                else if (utcBinary < 634682232000000000)
                {
                    // Group up to 634682232000000000. Worked: UTC 634000000000000000 answers
                    // 634053240000000000.
                    if (utcBinary < 633291156000000000)
                    {
                        return new DateTime(633291156000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 633424248000000000)
                    {
                        return new DateTime(633424248000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 633605652000000000)
                    {
                        return new DateTime(633605652000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 633738744000000000)
                    {
                        return new DateTime(633738744000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 633920148000000000)
                    {
                        return new DateTime(633920148000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 634053240000000000)
                    {
                        return new DateTime(634053240000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 634240692000000000)
                    {
                        return new DateTime(634240692000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 634367736000000000)
                    {
                        return new DateTime(634367736000000000, DateTimeKind.Utc);
                    }
                    else if (utcBinary < 634555188000000000)
                    {
                        return new DateTime(634555188000000000, DateTimeKind.Utc);
                    }
                    else
                    {
                        return new DateTime(634682232000000000, DateTimeKind.Utc);
                    }
                }
                else if (utcBinary < 634869684000000000)
                {
                    // Flat chain mirroring UtcToLocal's: each comparison's constant is also the
                    // returned value. Worked: UTC 634700000000000000 answers 634869684000000000.
                    return new DateTime(634869684000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 635002776000000000)
                {
                    return new DateTime(635002776000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 635184180000000000)
                {
                    return new DateTime(635184180000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 635317272000000000)
                {
                    return new DateTime(635317272000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 635498676000000000)
                {
                    return new DateTime(635498676000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 635631768000000000)
                {
                    return new DateTime(635631768000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 635813172000000000)
                {
                    return new DateTime(635813172000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 635946264000000000)
                {
                    return new DateTime(635946264000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 636133716000000000)
                {
                    return new DateTime(636133716000000000, DateTimeKind.Utc);
                }
                else
                {
                    // Returns the root bound for anything from 636133716000000000 up to it.
                    return new DateTime(636260760000000000, DateTimeKind.Utc);
                }
            }
            else if (utcBinary < 637839288000000000)
            {
                // Second half of the search. Worked: UTC 636300000000000000 fails the root, passes
                // the group test at 637839288000000000 and this test, and answers
                // 636448212000000000.
                if (utcBinary < 636448212000000000)
                {
                    return new DateTime(636448212000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 636575256000000000)
                {
                    return new DateTime(636575256000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 636762708000000000)
                {
                    return new DateTime(636762708000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 636895800000000000)
                {
                    return new DateTime(636895800000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 637077204000000000)
                {
                    return new DateTime(637077204000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 637210296000000000)
                {
                    return new DateTime(637210296000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 637391700000000000)
                {
                    return new DateTime(637391700000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 637524792000000000)
                {
                    return new DateTime(637524792000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 637712244000000000)
                {
                    return new DateTime(637712244000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(637839288000000000, DateTimeKind.Utc);
                }
            }
            else if (utcBinary < 639417816000000000)
            {
                // Group under 639417816000000000. Worked: UTC 638000000000000000 fails the root
                // and the test at 637839288000000000, then stops at this first test and answers
                // 638026740000000000.
                if (utcBinary < 638026740000000000)
                {
                    return new DateTime(638026740000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 638153784000000000)
                {
                    return new DateTime(638153784000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 638341236000000000)
                {
                    return new DateTime(638341236000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 638474328000000000)
                {
                    return new DateTime(638474328000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 638655732000000000)
                {
                    return new DateTime(638655732000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 638788824000000000)
                {
                    return new DateTime(638788824000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 638970228000000000)
                {
                    return new DateTime(638970228000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 639103320000000000)
                {
                    return new DateTime(639103320000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 639284724000000000)
                {
                    return new DateTime(639284724000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(639417816000000000, DateTimeKind.Utc);
                }
            }
            else if (utcBinary < 640996344000000000)
            {
                // Group under 640996344000000000. Worked: UTC 640000000000000000 fails the first
                // three tests and answers 640046808000000000.
                if (utcBinary < 639605268000000000)
                {
                    return new DateTime(639605268000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 639732312000000000)
                {
                    return new DateTime(639732312000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 639919764000000000)
                {
                    return new DateTime(639919764000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 640046808000000000)
                {
                    return new DateTime(640046808000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 640234260000000000)
                {
                    return new DateTime(640234260000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 640367352000000000)
                {
                    return new DateTime(640367352000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 640548756000000000)
                {
                    return new DateTime(640548756000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 640681848000000000)
                {
                    return new DateTime(640681848000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 640863252000000000)
                {
                    return new DateTime(640863252000000000, DateTimeKind.Utc);
                }
                else
                {
                    return new DateTime(640996344000000000, DateTimeKind.Utc);
                }
            }
            else if (utcBinary < 642574872000000000)
            {
                // Group under 642574872000000000. Worked: UTC 642000000000000000 fails six tests
                // and answers 642127284000000000.
                if (utcBinary < 641183796000000000)
                {
                    return new DateTime(641183796000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 641310840000000000)
                {
                    return new DateTime(641310840000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 641498292000000000)
                {
                    return new DateTime(641498292000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 641625336000000000)
                {
                    return new DateTime(641625336000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 641812788000000000)
                {
                    return new DateTime(641812788000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 641939832000000000)
                {
                    return new DateTime(641939832000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 642127284000000000)
                {
                    return new DateTime(642127284000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 642260376000000000)
                {
                    return new DateTime(642260376000000000, DateTimeKind.Utc);
                }
                else if (utcBinary < 642441780000000000)
                {
                    return new DateTime(642441780000000000, DateTimeKind.Utc);
                }
                else
                {
                    // UTC instants from 642441780000000000 up to 642574872000000000 answer the
                    // group bound 642574872000000000.
                    return new DateTime(642574872000000000, DateTimeKind.Utc);
                }
            }
            else if (utcBinary < 642756276000000000)
            {
                // The last switch UtcToLocal tests; instants from 642574872000000000 up to it
                // answer 642756276000000000.
                return new DateTime(642756276000000000, DateTimeKind.Utc);
            }
            else
            {
                // Past the last switch the answer is fixed at 642815064000000000, a bound
                // UtcToLocal never tests and that changes no offset there. Any input at or after
                // that value gets the same value back, so from there on the result is not later
                // than the input.
                return new DateTime(642815064000000000, DateTimeKind.Utc);
            }
        }
        
        /// <summary>
        /// Returns the UTC-side transition list, built on first use and kept in _utcThresholds for
        /// the life of the instance; every later call returns the same ReadOnlyCollection object.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Unlocked first check: once the list exists, callers read it without taking the lock.
            if (_utcThresholds == null)
            {
                // Only one thread at a time can build the list; _lockUtcObj serves nothing else,
                // so a concurrent build of the local list is not blocked.
                lock (_lockUtcObj)
                {
                    // Second check inside the lock: a thread that waited while another built the
                    // list finds it set and skips a second build.
                    if (_utcThresholds == null)
                    {
                        // InitializeUtcThresholds is static and uses no instance state, so every
                        // instance would build an identical list; the result is still cached per
                        // instance.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            
            // The same object on every call once built; since it is read-only, callers can share
            // it freely.
            return _utcThresholds;
        }
        
        /// <summary>
        /// Builds the UTC transition list in ascending order of seconds. Read against UtcToLocal,
        /// each entry's offset is the one used for instants before its seconds value, and that
        /// value plus 58064688000, times 10000000, is the tick bound where the offset ends. After
        /// the first entry, offsets alternate between 7200 and 10800, and each entry holds exactly
        /// one offset.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Keeps entries in the order added; nothing in this method sorts them, so the order
            // written below is the order callers see.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = null;
            // Reused for each entry; it only carries the latest one to thresholds.Add.
            ITimeZoneThreshold threshold = null;
            
            // A new offsets list for every entry, so no two thresholds receive the same list
            // object, whatever TimeZoneThreshold does with the one it gets.
            offsets = new List<ITimeZoneOffset>();
            // 8520 seconds is the 85200000000-tick offset UtcToLocal adds below its lowest bound.
            offsets.Add(new TimeZoneOffset(8520, "LMT"));
            // 1230759480 plus 58064688000 is 59295447480 seconds, i.e. 592954474800000000 ticks,
            // the lowest bound in UtcToLocal, where the 8520-second offset stops.
            threshold = new TimeZoneThreshold(1230759480, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2500495200 maps to 605651832000000000, so this entry covers the first 2-hour span,
            // 1269735720 seconds after the previous entry (14696 days 22 minutes).
            threshold = new TimeZoneThreshold(2500495200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 2518722000 maps to 605834100000000000; its distance of 18226800 seconds from the
            // previous entry is the 210-day-23-hour summer seen in UtcToLocal.
            threshold = new TimeZoneThreshold(2518722000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(2532549600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(2548357200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2563394400 maps to 606280824000000000, where the 2-hour span ends in UtcToLocal;
            // 15037200 seconds (174 days 1 hour) after the previous entry.
            threshold = new TimeZoneThreshold(2563394400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(2580325200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(2597263200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(2609960400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 3671042400 is 1061082000 seconds after 2609960400: the 12281-day-1-hour 2-hour
            // stretch, ending at 617357304000000000.
            threshold = new TimeZoneThreshold(3671042400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(3684258000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3702578400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(3715794000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 3734114400 maps to 617988024000000000, also the bound whose value plus 3 hours ends
            // LocalToUtc's second group.
            threshold = new TimeZoneThreshold(3734114400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(3747330000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3765736800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(3778952400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3797272800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(3810488400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4148920800 maps to 622136088000000000, closing the 338432400-second (3917 days 1
            // hour) stretch after 3810488400.
            threshold = new TimeZoneThreshold(4148920800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4157643600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4175964000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4189179600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4207500000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4220715600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4239036000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4252251600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4270658400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4283874000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4302194400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4315410000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4333644000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4346859600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4523119200 maps to 625878072000000000; the 176259600 seconds since 4346859600 are
            // the 2040-day-1-hour stretch.
            threshold = new TimeZoneThreshold(4523119200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4537630800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4554655200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4569166800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4586191200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4600702800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4617727200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4632238800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4652028000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 4663861200 maps to 627285492000000000, ending the 136-day-23-hour summer that starts
            // 11833200 seconds earlier.
            threshold = new TimeZoneThreshold(4663861200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4681663200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4695397200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4712421600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4726933200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4743957600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4758469200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4775580000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4789054800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4804178400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4819899600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4835628000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4851349200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4867077600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4882798800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4899132000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4914853200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4930581600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4946302800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4962031200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4977752400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4993480800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 5012226000 maps to 630769140000000000, ending the first of the 216-day-23-hour
            // summers: 18745200 seconds after 4993480800.
            threshold = new TimeZoneThreshold(5012226000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5024930400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5043675600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5056380000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5075125200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5088434400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5106574800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5119884000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5138024400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5151333600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 5170078800 maps to 632347668000000000; the cycle from 5138024400 to 5170078800 and
            // the winter after it keep the 364-day rhythm.
            threshold = new TimeZoneThreshold(5170078800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5182783200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5201528400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5214232800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5232978000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5245682400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5264427600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5277736800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5295877200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5309186400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5327326800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5340636000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5359381200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5372085600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5390830800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5403535200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 5422280400 maps to 634869684000000000, the first bound of UtcToLocal's flat chain.
            threshold = new TimeZoneThreshold(5422280400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5435589600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5453730000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5467039200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5485179600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5498488800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5516629200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5529938400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5548683600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5561388000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 5580133200 maps to 636448212000000000, the first switch back in the second half of
            // the UTC tree; it is 18745200 seconds after 5561388000, which maps to the root bound
            // 636260760000000000.
            threshold = new TimeZoneThreshold(5580133200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5592837600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5611582800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5624892000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5643032400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5656341600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5674482000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5687791200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5706536400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5719240800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 5737986000 maps to 638026740000000000, the answer GetNextDSTChange gives for UTC
            // 638000000000000000.
            threshold = new TimeZoneThreshold(5737986000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5750690400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5769435600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5782744800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5800885200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5814194400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5832334800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5845644000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5863784400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5877093600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 5895838800 maps to 639605268000000000. It is 32054400 seconds (371 days) after the
            // previous switch back, 5863784400, just as the tick bounds 639605268000000000 and
            // 639284724000000000 are 320544000000000 apart.
            threshold = new TimeZoneThreshold(5895838800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5908543200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5927288400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5939992800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5958738000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5972047200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5990187600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6003496800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6021637200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 6034946400 maps to 640996344000000000, the group bound of UtcToLocal's group under
            // that value.
            threshold = new TimeZoneThreshold(6034946400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6053691600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6066396000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6085141200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6097845600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6116590800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6129295200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6148040400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6161349600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6179490000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6192799200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 6210939600 maps to 642756276000000000, the last switch UtcToLocal tests; the
            // 10800-second offset here is the one it returns below that bound.
            threshold = new TimeZoneThreshold(6210939600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Last entry: 6216818400 maps to 642815064000000000, the fixed value GetNextDSTChange
            // returns past the last switch, 5878800 seconds (68 days 1 hour) after the previous
            // entry. UtcToLocal uses 2 hours on both sides of it.
            threshold = new TimeZoneThreshold(6216818400, offsets);
            thresholds.Add(threshold);
            
            // Wrapping in ReadOnlyCollection stops callers from changing the list through the
            // returned interface; after this method returns, only the wrapper refers to the List.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
        
        /// <summary>
        /// Same lazy, per-instance caching as GetUtcThresholds, with its own field and lock, so
        /// building one list never waits on the other.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            if (_localThresholds == null)
            {
                // _lockLocalObj guards only this build.
                lock (_lockLocalObj)
                {
                    // Re-checked under the lock, so two racing first calls build the list once.
                    if (_localThresholds == null)
                    {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            
            // Returns the cached list; later calls never rebuild it.
            return _localThresholds;
        }
        
        /// <summary>
        /// Builds the wall-clock list that matches LocalToUtc's bounds: each value plus
        /// 58064688000, times 10000000, is one of that method's tick bounds, and an entry's offsets
        /// are those valid for wall-clock values before it. Each 3-hour summer yields three
        /// entries: 2 hours up to the spring switch plus 3 h, 3 hours up to the switch back plus 2
        /// h, and a two-offset entry for the repeated hour up to the switch back plus 3 h.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = null;
            ITimeZoneThreshold threshold = null;
            
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(8520, "LMT"));
            // 1230766680 is the UTC entry 1230759480 plus 7200, the offset after it, matching
            // LocalToUtc's bound 592954546800000000. No entry marks the 22-minute repeated stretch
            // there, so the list reads it as 2 hours, as LocalToUtc does.
            threshold = new TimeZoneThreshold(1230766680, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2500506000 is the UTC switch 2500495200 plus 10800: wall-clock values up to the end
            // of the spring gap stay under this 2-hour entry, so the gap has no entry of its own,
            // as in LocalToUtc.
            threshold = new TimeZoneThreshold(2500506000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 2518729200 is the switch back 2518722000 plus 7200, i.e. 605834172000000000 ticks,
            // where the repeated hour starts.
            threshold = new TimeZoneThreshold(2518729200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            // Two offsets mark the repeated hour. EEST-3 comes first, the offset LocalToUtc
            // applies there, giving the earlier instant; EET-2 second gives the later reading of
            // the same wall time.
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2518732800 maps to 605834208000000000, the end of the repeated hour, 3600 seconds
            // after the previous entry.
            threshold = new TimeZoneThreshold(2518732800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2532560400 maps to 605972484000000000, the end of LocalToUtc's -2 h branch; it lies
            // 13827600 seconds (160 days 1 hour) after the previous entry, the same length as the
            // UTC winter.
            threshold = new TimeZoneThreshold(2532560400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            // 2548364400 maps to 606130524000000000, the first of LocalToUtc's two -3 h bounds for
            // this switch back.
            threshold = new TimeZoneThreshold(2548364400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 2548368000 maps to 606130560000000000, the end of that repeated hour and the second
            // -3 h bound.
            threshold = new TimeZoneThreshold(2548368000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(2563405200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(2580332400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(2580336000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(2597274000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(2609967600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(2609971200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 3671053200 maps to 617357412000000000, the LocalToUtc bound ending the long local
            // 2-hour stretch, 10800 seconds after UTC entry 3671042400.
            threshold = new TimeZoneThreshold(3671053200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(3684265200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 3684268800 maps to 617489568000000000; the two bounds LocalToUtc tests around this
            // hour, 617489532000000000 and 617489568000000000, come from this entry and the one
            // before.
            threshold = new TimeZoneThreshold(3684268800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3702589200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(3715801200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3715804800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3734125200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(3747337200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3747340800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3765747600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(3778959600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3778963200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3797283600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(3810495600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(3810499200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4148931600 maps to 622136196000000000, the end of LocalToUtc's 3917-day -2 h branch.
            threshold = new TimeZoneThreshold(4148931600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4157650800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4157654400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4175974800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4189186800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4189190400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4207510800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4220722800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4220726400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4239046800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4252258800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4252262400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4270669200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4283881200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4283884800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4302205200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4315417200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4315420800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4333654800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4346866800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4346870400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4523130000 maps to 625878180000000000, the group bound in LocalToUtc that ends the
            // local 2040-day stretch.
            threshold = new TimeZoneThreshold(4523130000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4537638000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4537641600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4554666000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4569174000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4569177600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4586202000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4600710000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4600713600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4617738000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4632246000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4632249600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4652038800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4663868400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 4663872000 maps to 627285600000000000, the end of the repeated hour after the
            // 136-day-23-hour summer.
            threshold = new TimeZoneThreshold(4663872000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4681674000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4695404400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4695408000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4712432400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4726940400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4726944000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4743968400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4758476400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4758480000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4775590800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4789062000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4789065600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4804189200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4819906800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4819910400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4835638800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4851356400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4851360000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4867088400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4882806000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4882809600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4899142800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4914860400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4914864000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4930592400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4946310000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4946313600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4962042000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(4977759600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4977763200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(4993491600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5012233200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 5012236800 maps to 630769248000000000, the end of the repeated hour after the first
            // 216-day-23-hour summer.
            threshold = new TimeZoneThreshold(5012236800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5024941200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5043682800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5043686400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5056390800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5075132400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5075136000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5088445200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5106582000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5106585600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5119894800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5138031600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5138035200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5151344400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5170086000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5170089600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5182794000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5201535600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5201539200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5214243600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5232985200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5232988800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5245693200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5264434800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 5264438400 maps to 633291264000000000, the leftover repeated hour's end that opens
            // LocalToUtc's group under 634240800000000000.
            threshold = new TimeZoneThreshold(5264438400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5277747600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5295884400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5295888000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5309197200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5327334000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5327337600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5340646800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5359388400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5359392000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5372096400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5390838000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5390841600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5403546000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5422287600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5422291200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5435600400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5453737200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5453740800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5467050000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5485186800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5485190400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5498499600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5516636400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5516640000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5529949200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5548690800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5548694400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5561398800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5580140400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 5580144000 maps to 636448320000000000, the first test of LocalToUtc's group ending
            // at 637391808000000000.
            threshold = new TimeZoneThreshold(5580144000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5592848400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5611590000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5611593600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5624902800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5643039600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5643043200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5656352400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5674489200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5674492800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5687802000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5706543600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5706547200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5719251600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5737993200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5737996800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5750701200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5769442800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5769446400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5782755600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5800892400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5800896000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5814205200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5832342000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5832345600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5845654800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5863791600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5863795200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5877104400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5895846000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 5895849600 maps to 639605376000000000, the repeated hour's end that opens
            // LocalToUtc's group under 640548864000000000.
            threshold = new TimeZoneThreshold(5895849600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5908554000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5927295600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5927299200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5940003600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5958745200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5958748800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5972058000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(5990194800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(5990198400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6003507600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6021644400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6021648000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 6034957200 maps to 640996452000000000, UtcToLocal's bound 640996344000000000 plus 3
            // hours.
            threshold = new TimeZoneThreshold(6034957200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6053698800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6053702400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6066406800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6085148400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6085152000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6097856400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6116598000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6116601600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6129306000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6148047600, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6148051200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6161360400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6179497200, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6179500800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            threshold = new TimeZoneThreshold(6192810000, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            threshold = new TimeZoneThreshold(6210946800, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // 6210950400 maps to 642756384000000000, the end of the last repeated hour and
            // LocalToUtc's last tested bound.
            threshold = new TimeZoneThreshold(6210950400, offsets);
            thresholds.Add(threshold);
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(7200, "EET-2"));
            // Last entry, 6216825600: UTC 6216818400 plus 7200, not 10800, because the offset on
            // both sides of that instant is 2 hours; it matches no bound in LocalToUtc.
            threshold = new TimeZoneThreshold(6216825600, offsets);
            thresholds.Add(threshold);
            
            // Returned wrapped, like the UTC list; entries with two offsets keep their EEST-3,
            // EET-2 order.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }
        
        /// <summary>
        /// Creates one TimeZoneThresholdInfo for this instance on first read and returns that same
        /// object afterwards, using the same double check as the threshold getters with its own
        /// lock.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                if (_infoObj == null)
                {
                    lock (_lockInfoObj)
                    {
                        if (_infoObj == null)
                        {
                            // The constructor receives this converter, so the info object belongs
                            // to this instance and is not shared between instances.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                
                return _infoObj;
            }
        }
        
        public string TimeZoneId
        {
            // Fixed identifier string; no instance state affects it.
            get { return "109"; }
        }
        
        public string TimeZoneName
        {
            // Fixed zone name string; the conversion methods never read it, so the tick tables
            // alone decide the results.
            get { return "Asia/Beirut"; }
        }
        
        
        /// <summary>
        /// Cache for GetUtcThresholds: null until the first call, then never reset.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
        /// <summary>
        /// Cache for GetLocalThresholds, filled and kept the same way.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
        /// <summary>
        /// Cache for ThresholdInfo, created on its first read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj = null;
        /// <summary>
        /// Lock objects are private and readonly, so no outside code can lock on them and none can
        /// be swapped out between the two checks; one per cache keeps the three builds independent.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        private readonly object _lockLocalObj = new object();
        private readonly object _lockInfoObj = new object();
    }
}
