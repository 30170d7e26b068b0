/*
 * Converts instants between UTC and this zone's wall-clock time using bounds written into the code
 * as DateTime tick counts, with no runtime time-zone data. UtcToLocal and LocalToUtc walk nested
 * `<` tests down to one span and add or subtract its offset. GetNextDSTChange walks the same UTC
 * bounds and returns the first one above its input, sending non-UTC input through LocalToUtc
 * first. Two lazily built, per-instance, read-only lists restate the spans in seconds, one keyed
 * by UTC and one by wall time. All four tables are kept in step by hand: seconds × 10,000,000 +
 * 580,646,880,000,000,000 gives the matching tick bound.
 */
using DorroRio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantCast

namespace DorroRio.TimeZone
{
    /// <summary>
    /// The three ITimeConverter members read nothing but their argument and literal constants, so
    /// they hold no state and need none of the locks below. The only mutable state is the three
    /// lazily filled fields at the end of the class, each guarded by its own lock object. Offsets
    /// used throughout are 8454 s, 8440 s, 2 h, 3 h and 4 h, written in ticks as 84540000000,
    /// 84400000000, 72000000000, 108000000000 and 144000000000, at 10,000,000 ticks per second.
    /// These match the offset seconds given to TimeZoneOffset in the two threshold builders.
    /// </summary>
    internal sealed class Converter120 : ITimeConverter, ITimeZoneThresholdInfoProvider
    {
        /// <summary>
        /// Constant identifier returned on every read. Nothing in this class reads it back, and it
        /// has no bearing on which table the conversion methods use.
        /// </summary>
        public string TimeZoneId
        {
            get { return "120"; }
        }
        /// <summary>
        /// Constant zone name reported to callers. Like the identifier, it does not drive the
        /// conversion; the tick tables below have to be edited directly if this zone's rules are to
        /// change.
        /// </summary>
        public string TimeZoneName
        {
            get { return "Asia/Jerusalem"; }
        }

        #region ITimeConverter interface:
        /// <summary>
        /// Maps a UTC instant to wall-clock time by narrowing utc.Ticks to one span and adding that
        /// span's offset. The argument's Kind is never read, so a value marked Local or Unspecified
        /// is still taken as UTC ticks. The result is marked Unspecified rather than Local because
        /// it is this zone's wall time, not the machine's. Every bound is exclusive: a tick count
        /// equal to a bound falls in the span after it. For the fall-back bound 612782388000000000,
        /// the tick just before gets +3 h and the bound itself gets +2 h.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc)
        {
            // Every test below is a plain long comparison against this value. The result is
            // rebuilt from ticks, so nothing of the input except its tick count survives.
            long utcTicks = utc.Ticks;
            // Top split of a hand-built search tree. Bounds below this value sit in the nested
            // groups of this branch, and later ones sit in the flat groups after it. Each group's
            // own test value equals the upper bound of its last leaf, so moving a bound that sits
            // on a group edge means changing both the group test and the leaf. A new bound must go
            // in ascending order inside the right group, or an earlier test catches those ticks
            // first and the new leaf is never reached.
            if (utcTicks < 635813244000000000L)
            {
                // First group: the two early non-hour offsets, then the first run of 2 h and 3 h
                // spans. Its fall-through leaf covers [613413972000000000, 613557432000000000) at
                // +2 h, and the next group begins with a +3 h span, so the group edge is a forward
                // change.
                if (utcTicks < 613557432000000000L)
                {
                    // Earliest span, open-ended downward. It adds 8454 s (84540000000 ticks), the
                    // offset of the first "LMT" entry in the UTC threshold list, whose seconds
                    // value 1230759546 turns into this bound by the conversion given in the file
                    // overview. DateTime.MinValue (0 ticks) becomes 84540000000 ticks, so this
                    // addition cannot go below zero.
                    if (utcTicks < 592954475460000000L)
                        return new DateTime(utcTicks + 84540000000L, DateTimeKind.Unspecified);
                    // [592954475460000000, 604945931600000000) adds 8440 s. Dropping from 8454 s
                    // to 8440 s moves wall time back 14 s, so wall readings in that 14 s window
                    // are produced twice: once just before the bound and once just after.
                    // LocalToUtc has to pick one of the two instants for them.
                    if (utcTicks < 604945931600000000L)
                        return new DateTime(utcTicks + 84400000000L, DateTimeKind.Unspecified);
                    // Two adjacent spans both add 2 h. The bound 611888184000000000 between them
                    // changes nothing in the result, but it mirrors the pair of "IST-2" entries
                    // ending at 3124130400 and 3137263200 s in the UTC threshold list.
                    // GetNextDSTChange does not report it, because the offset is the same on both
                    // sides.
                    if (utcTicks < 611888184000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 612019512000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    // +3 h up to the fall-back bound 612782388000000000. Trace: utcTicks
                    // 612782387999999999 gives local 612782495999999999, while the bound itself
                    // reaches the next test and gives 612782460000000000. So wall readings from
                    // 612782460000000000 to 612782495999999999 come out twice, once from each side
                    // of the bound.
                    if (utcTicks < 612782388000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    // +2 h until the forward bound 612912960000000000. One tick before it maps to
                    // 612913031999999999 and the bound itself maps to 612913068000000000 at +3 h,
                    // so no UTC input produces wall readings in between. LocalToUtc still has to
                    // accept such readings.
                    if (utcTicks < 612912960000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 613097748000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 613229112000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 613413972000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    // Fall-through for [613413972000000000, 613557432000000000). The group test
                    // above already guarantees the upper edge, so this return needs no test of its
                    // own; anything at or past the edge never enters this group.
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                }
                // Second group, ending at 615266496000000000. It holds the only +4 h span in this
                // method: reached from +2 h by a two-hour jump, and left again in two one-hour
                // drops through +3 h.
                if (utcTicks < 615266496000000000L)
                {
                    // [613557432000000000, 613729404000000000) at +3 h. It continues straight from
                    // the +2 h fall-through of the previous group, so the shared edge
                    // 613557432000000000 is a forward change.
                    if (utcTicks < 613729404000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 613872864000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 614044692000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    // Last +2 h span before the jump. At 614536344000000000 the offset goes from 2
                    // h straight to 4 h, so wall readings from 614536416000000000 to
                    // 614536487999999999 are never produced here.
                    if (utcTicks < 614536344000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    // +4 h (144000000000 ticks) for [614536344000000000, 614623536000000000). The
                    // matching UTC threshold entry is the one labelled "IDDT-4" ending at
                    // 3397665600 s, which the file-wide seconds-to-ticks relation turns into this
                    // bound.
                    if (utcTicks < 614623536000000000L)
                        return new DateTime(utcTicks + 144000000000L, DateTimeKind.Unspecified);
                    // +3 h between the 4 h span and the return to 2 h. The drop from 4 h to 3 h at
                    // 614623536000000000 repeats one hour of wall time, and the drop to 2 h at
                    // 614676348000000000 repeats another. Each repeated hour gets its own pair of
                    // tests in LocalToUtc.
                    if (utcTicks < 614676348000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 614832696000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 614991708000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 615135096000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                }
                // Third group, ending at 616840596000000000. From here its leaves strictly
                // alternate +2 h and +3 h; each test value is an instant the offset flips, and the
                // fall-through is +3 h.
                if (utcTicks < 616840596000000000L)
                {
                    if (utcTicks < 615437496000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 615631104000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 615770208000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 615927456000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 616078656000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 616211712000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 616447512000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    // [616447512000000000, 616526100000000000) at +3 h is 78588000000000 ticks,
                    // i.e. 7858800 s. Summer spans in this table differ in length, so no
                    // rule-based calculation could replace these literal bounds.
                    if (utcTicks < 616526100000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 616761216000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                }
                // Fourth group, ending at 626311764000000000. It includes a span of 529808400 s
                // (6132 days and one hour) at +2 h with no switch inside it, followed later by
                // another multi-year +2 h span.
                if (utcTicks < 626311764000000000L)
                {
                    if (utcTicks < 617070456000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 617173344000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 617355648000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    // +3 h span ending at 617481684000000000, which is 3683480400 s in the UTC
                    // threshold list, the "IDT-3" entry just before the long "IST-2" entry.
                    if (utcTicks < 617481684000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    // The bound 622779768000000000 ends the long +2 h span. It corresponds to
                    // 4213288800 s, the "IST-2" entry that follows the "IDT-3" entry ending at
                    // 3683480400 s. Any UTC instant between the two bounds gets +2 h through this
                    // single test.
                    if (utcTicks < 622779768000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 622864404000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 623027736000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 623142612000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    // [623142612000000000, 626178744000000000) is a second long +2 h span,
                    // 303613200 s wide. The tests on either side of it still alternate +2 h and +3
                    // h.
                    if (utcTicks < 626178744000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                }
                // Fifth group, ending at 627872148000000000. From the third group to the end of
                // this method, each group opens with a +2 h leaf and closes with a +3 h
                // fall-through, so every group edge is a drop from 3 h to 2 h.
                if (utcTicks < 627872148000000000L)
                {
                    if (utcTicks < 626523480000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 626620212000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 626810328000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 626940756000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 627122232000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 627249204000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 627454872000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 627563700000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 627739128000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                }
                // Sixth group, [627872148000000000, 629456724000000000). Trace: utcTicks
                // 628400000000000000 fails the tests at 628053624000000000, 628192692000000000 and
                // 628374168000000000. It passes the one at 628513236000000000 and gets +3 h,
                // giving 628400108000000000.
                if (utcTicks < 629456724000000000L)
                {
                    if (utcTicks < 628053624000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 628192692000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 628374168000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 628513236000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 628692984000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 628827732000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 629007480000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 629136180000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 629321976000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                }
                // Seventh group, up to 631063800000000000. Its +3 h fall-through covers
                // [630912672000000000, 631063800000000000).
                if (utcTicks < 631063800000000000L)
                {
                    if (utcTicks < 629624376000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 629784180000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 629944920000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 630097812000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 630259416000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 630406260000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 630586080000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 630719100000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 630912672000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                }
                // Eighth group, up to 632644092000000000. Changing any span here also means
                // changing LocalToUtc's one or two matching bounds, the bound GetNextDSTChange
                // returns, and the matching threshold entries. Otherwise the four tables stop
                // agreeing, and a round trip through both conversion methods shifts by an hour.
                if (utcTicks < 632644092000000000L)
                {
                    if (utcTicks < 631223676000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 631368792000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 631529532000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 631695384000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 631844028000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 632007288000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 632168892000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 632314008000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 632479104000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                }
                // Ninth group, up to 634198428000000000. Equality case: utcTicks exactly
                // 632793600000000000 is not below its own bound, so it moves to the next test and
                // gets +3 h. A bound always opens the span after it.
                if (utcTicks < 634198428000000000L)
                {
                    if (utcTicks < 632793600000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 632952540000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 633108096000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 633254940000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 633422592000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 633587580000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 633737088000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 633896028000000000L)
                        return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                    if (utcTicks < 634051584000000000L)
                        return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                }
                // Remaining bounds below the top split are tested flat, without a group test. The
                // final return covers [635630112000000000, 635813244000000000) at +3 h.
                if (utcTicks < 634372128000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 634531068000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 634686624000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 634839516000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 635001120000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                // +3 h span ending at 635184252000000000. This is 5453737200 s in the UTC
                // threshold list, since 5453737200 + 58064688000 = 63518425200 s.
                if (utcTicks < 635184252000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 635315616000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 635498748000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 635630112000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }
            // Past the top split, the groups are flat siblings rather than nested under a second
            // split. This one ends at 637391772000000000.
            if (utcTicks < 637391772000000000L)
            {
                if (utcTicks < 635944608000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636133788000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636259104000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636448284000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636573600000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636762780000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 636894144000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 637077276000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 637208640000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }
            // Group ending at 638970300000000000. Trace: utcTicks 638500000000000000 fails the
            // seven tests from 637523136000000000 to 638472672000000000. It passes
            // 638655804000000000 and gets +3 h, giving 638500108000000000.
            if (utcTicks < 638970300000000000L)
            {
                if (utcTicks < 637523136000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 637712316000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 637837632000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638026812000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638152128000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638341308000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638472672000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638655804000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 638787168000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }
            // Group ending at 640548828000000000, same alternating shape: +2 h from the group
            // edge, +3 h fall-through.
            if (utcTicks < 640548828000000000L)
            {
                if (utcTicks < 639101664000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639284796000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639416160000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639605340000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639730656000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 639919836000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 640045152000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 640234332000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 640365696000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }
            // Group ending at 642127356000000000, the last one with its own group test.
            if (utcTicks < 642127356000000000L)
            {
                if (utcTicks < 640680192000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 640863324000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 640994688000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641183868000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641309184000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641498364000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641623680000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641812860000000000L)
                    return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
                if (utcTicks < 641938176000000000L)
                    return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            }
            // Last bounds of the table, tested flat; the final fall-back bound is
            // 642756348000000000.
            if (utcTicks < 642258720000000000L)
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 642441852000000000L)
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 642573216000000000L)
                return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
            if (utcTicks < 642756348000000000L)
                return new DateTime(utcTicks + 108000000000L, DateTimeKind.Unspecified);
            // Every instant at or after 642756348000000000 gets +2 h; no later switch is encoded,
            // so far-future times all use this one offset. This is the only return that can see
            // ticks near DateTime.MaxValue. For inputs within 2 h of it, the sum exceeds the
            // largest valid tick count and the DateTime constructor throws
            // ArgumentOutOfRangeException.
            return new DateTime(utcTicks + 72000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Maps a wall-clock reading to UTC by narrowing its ticks to one local span and
        /// subtracting that span's offset; the result is marked Utc. Local bounds are UTC bounds
        /// shifted by an offset. A forward change gives one local bound: the UTC bound plus the
        /// new, larger offset. A backward change mostly gives two, the UTC bound plus the new
        /// offset and plus the old offset, with the old offset used on both sides of the first. So
        /// a repeated reading usually resolves to the earlier UTC instant, and a skipped reading
        /// uses the offset in force before the jump.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local)
        {
            // Only Ticks is read. A DateTime marked Utc is still treated as a wall-clock reading,
            // and no check rejects it.
            long localTicks = local.Ticks;
            // Top split at 630586188000000000, the UTC bound 630586080000000000 plus 3 h, i.e. the
            // local edge of a forward change. This tree splits at different values from
            // UtcToLocal's because every one of its bounds is shifted by an offset.
            if (localTicks < 630586188000000000L)
            {
                // First group: readings below 613097856000000000, the UTC bound 613097748000000000
                // plus 3 h.
                if (localTicks < 613097856000000000L)
                {
                    // Earliest span, minus 8454 s. Its bound is the first UTC bound plus 8440 s,
                    // the offset that follows. So the 14 s of readings produced twice at that
                    // change go to the next test and are read with 8440 s, the later instant.
                    // Trace: 592954559910000000 becomes 592954475510000000, 5 s after the switch.
                    // Math.Max clamps to 0 because readings under 84540000000 ticks, such as
                    // DateTime.MinValue, would give a negative tick count, which the DateTime
                    // constructor rejects with ArgumentOutOfRangeException.
                    if (localTicks < 592954559860000000L)
                        return new DateTime(Math.Max(localTicks - 84540000000L, 0L), DateTimeKind.Utc);
                    // Unambiguous 8440 s span, ending at 604946003600000000: the UTC bound
                    // 604945931600000000 plus the 2 h offset that follows.
                    if (localTicks < 604946003600000000L)
                        return new DateTime(localTicks - 84400000000L, DateTimeKind.Utc);
                    // Readings in [604946003600000000, 604946016000000000), 1240 s wide, occur
                    // under both 8440 s and 2 h. Both tests subtract 8440 s, so the earlier
                    // instant wins. Trace: 604946010000000000 becomes 604945926000000000, which
                    // UtcToLocal's 8440 s branch maps back to the same reading.
                    if (localTicks < 604946016000000000L)
                        return new DateTime(localTicks - 84400000000L, DateTimeKind.Utc);
                    // Both this test and the next subtract 2 h. This bound is the no-change UTC
                    // bound 611888184000000000 plus 2 h, kept so the local tests line up with the
                    // two separate "IST-2" entries in the local threshold list.
                    if (localTicks < 611888256000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    // Ends at UTC 612019512000000000 plus 3 h: a forward change, so only one local
                    // bound. Readings in the skipped hour stay on this -2 h side.
                    if (localTicks < 612019620000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    // Unambiguous part of a 3 h span. It ends at 612782460000000000, the fall-back
                    // UTC bound 612782388000000000 plus 2 h.
                    if (localTicks < 612782460000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    // Repeated hour [612782460000000000, 612782496000000000), still -3 h, which
                    // picks the earlier instant. Trace: the UTC instant 612782406000000000, half
                    // an hour after the fall-back, maps through UtcToLocal to 612782478000000000.
                    // This branch sends that reading back to 612782370000000000, an hour before
                    // where it started.
                    if (localTicks < 612782496000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    // -2 h up to 612913068000000000, the UTC bound 612912960000000000 plus 3 h, so
                    // the skipped hour stays here. Trace: the never-shown reading
                    // 612913050000000000 becomes 612912978000000000, 30 minutes after the switch.
                    // UtcToLocal would show that instant as 612913086000000000, not the original
                    // reading.
                    if (localTicks < 612913068000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    // [612913068000000000, 613097856000000000) at -3 h. The unambiguous part and
                    // the repeated hour of the next fall-back are merged into one test here. They
                    // share the offset, and the group edge already sits at the repeated hour's
                    // end.
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Second group: readings below 614536488000000000, the UTC bound
                // 614536344000000000 plus 4 h, which is the local end of the two-hour jump
                // forward.
                if (localTicks < 614536488000000000L)
                {
                    if (localTicks < 613229220000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    // Fall-back at UTC 613413972000000000: this test and the next bound the
                    // unambiguous and repeated parts, 613414044000000000 (+2 h) and
                    // 613414080000000000 (+3 h), both resolved with -3 h.
                    if (localTicks < 613414044000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 613414080000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 613557540000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 613729476000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 613729512000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 613872972000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 614044764000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 614044800000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    // -2 h for [614044800000000000, 614536488000000000), which takes in both
                    // skipped hours before the jump to 4 h. Trace: 614536450000000000 becomes
                    // 614536378000000000, 34000000000 ticks (3400 s) after the switch.
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                // Third group, up to 615266604000000000. It contains the -4 h span and the two
                // one-hour fall-backs that follow it.
                if (localTicks < 615266604000000000L)
                {
                    // -4 h for readings up to the UTC bound 614623536000000000 plus 3 h, the new
                    // offset after that change.
                    if (localTicks < 614623644000000000L)
                        return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                    // Hour repeated when 4 h drops to 3 h. Both readings get -4 h, the earlier
                    // instant. This pair lines up with the local threshold entry that lists
                    // "IDDT-4" before "IDT-3".
                    if (localTicks < 614623680000000000L)
                        return new DateTime(localTicks - 144000000000L, DateTimeKind.Utc);
                    // The next drop, 3 h to 2 h at UTC 614676348000000000, has the same shape. It
                    // gives bounds 614676420000000000 and 614676456000000000, both resolved with
                    // -3 h.
                    if (localTicks < 614676420000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 614676456000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    // -2 h up to 614832804000000000, the UTC bound 614832696000000000 plus 3 h. A
                    // forward change needs only this one local bound.
                    if (localTicks < 614832804000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 614991780000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 614991816000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 615135204000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Fourth group: readings below 616447620000000000, the UTC bound
                // 616447512000000000 plus 3 h. Within it, fall-backs show as pairs of tests with
                // the same result and forward changes as single tests.
                if (localTicks < 616447620000000000L)
                {
                    if (localTicks < 615437604000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 615631176000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 615631212000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 615770316000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 615927528000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 615927564000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 616078764000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 616211784000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 616211820000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                // Fifth group, ending at 617481756000000000: the unambiguous end of the fall-back
                // at UTC 617481684000000000. Its repeated hour becomes the first test of the next
                // group.
                if (localTicks < 617481756000000000L)
                {
                    // Repeated hour of the fall-back at UTC 616526100000000000, covering
                    // [616526172000000000, 616526208000000000), read with the earlier, 3 h offset.
                    if (localTicks < 616526172000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 616526208000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 616761324000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 616840668000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 616840704000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 617070564000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 617173416000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 617173452000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 617355756000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Sixth group, up to 626311872000000000. It covers both long standard spans and
                // opens by closing the repeated hour started in the group before.
                if (localTicks < 626311872000000000L)
                {
                    // Readings [617481756000000000, 617481792000000000) are the repeated hour
                    // split off by the group edge. -3 h keeps the earlier instant, as on the other
                    // side of the edge.
                    if (localTicks < 617481792000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    // -2 h through the whole 529808400 s span, up to 622779876000000000, i.e.
                    // 622779768000000000 plus 3 h.
                    if (localTicks < 622779876000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 622864476000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 622864512000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 623027844000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 623142684000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 623142720000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    // Second long -2 h span, up to 626178852000000000, i.e. 626178744000000000
                    // plus 3 h.
                    if (localTicks < 626178852000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Seventh group, up to 627454980000000000, the UTC bound 627454872000000000 plus 3
                // h.
                if (localTicks < 627454980000000000L)
                {
                    if (localTicks < 626523588000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 626620284000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 626620320000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 626810436000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 626940828000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 626940864000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 627122340000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 627249276000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 627249312000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                // Eighth group, up to 628513308000000000. Trace: 628000000000000000 fails the five
                // tests from 627563772000000000 to 627872256000000000, passes 628053732000000000
                // and becomes 627999928000000000. UtcToLocal's +2 h leaf for that instant returns
                // the original reading.
                if (localTicks < 628513308000000000L)
                {
                    if (localTicks < 627563772000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 627563808000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 627739236000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 627872220000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 627872256000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 628053732000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 628192764000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 628192800000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 628374276000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Ninth group, up to 629456832000000000. Its first test closes the repeated hour
                // that the previous group edge split off.
                if (localTicks < 629456832000000000L)
                {
                    if (localTicks < 628513344000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 628693092000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 628827804000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 628827840000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 629007588000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 629136252000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 629136288000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 629322084000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Rest of the lower half, tested flat. The final -2 h return covers readings up to
                // the top split 630586188000000000.
                if (localTicks < 629624484000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 629784252000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 629784288000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 629945028000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 630097884000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 630097920000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 630259524000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 630406332000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 630406368000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                // [630406368000000000, 630586188000000000) at -2 h, the last span below the top
                // split. It includes the skipped hour just before the split.
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            }
            // Upper half: readings below 641183940000000000, the UTC bound 641183868000000000 plus
            // 2 h. The groups are nested here, where UtcToLocal used flat groups past its own
            // split.
            if (localTicks < 641183940000000000L)
            {
                // First upper group, below 631695456000000000, the UTC bound 631695384000000000
                // plus 2 h.
                if (localTicks < 631695456000000000L)
                {
                    // Readings from the top split up to 630719172000000000 get -3 h. That is the
                    // UTC bound 630719100000000000 plus 2 h, the unambiguous end of the next
                    // summer span.
                    if (localTicks < 630719172000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 630719208000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 630912780000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 631063872000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 631063908000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 631223784000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 631368864000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 631368900000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 631529640000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Group below 632644200000000000. Its first test finishes the repeated hour of the
                // fall-back at UTC 631695384000000000.
                if (localTicks < 632644200000000000L)
                {
                    if (localTicks < 631695492000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 631844136000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 632007360000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 632007396000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 632169000000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 632314080000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 632314116000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 632479212000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Group below 633737196000000000, UTC 633737088000000000 plus 3 h.
                if (localTicks < 633737196000000000L)
                {
                    if (localTicks < 632793708000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 632952612000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 632952648000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 633108204000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 633255012000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 633255048000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 633422700000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 633587652000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 633587688000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                // Group below 634839588000000000, the unambiguous end of the fall-back at UTC
                // 634839516000000000.
                if (localTicks < 634839588000000000L)
                {
                    if (localTicks < 633896100000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 633896136000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 634051692000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 634198500000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 634198536000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 634372236000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 634531140000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 634531176000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 634686732000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Group below 635813352000000000. Trace: 635500000000000000 fails seven tests,
                // passes 635630220000000000 and becomes 635499928000000000. UtcToLocal's flat +2 h
                // test at 635630112000000000 maps that back to 635500000000000000.
                if (localTicks < 635813352000000000L)
                {
                    if (localTicks < 634839624000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 635001228000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 635184324000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    // Repeated hour [635184324000000000, 635184360000000000): the UTC fall-back
                    // 635184252000000000 plus 2 h and plus 3 h. These match the local entries
                    // 5453744400 and 5453748000 s.
                    if (localTicks < 635184360000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 635315724000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 635498820000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 635498856000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 635630220000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Group below 636894252000000000, UTC 636894144000000000 plus 3 h.
                if (localTicks < 636894252000000000L)
                {
                    if (localTicks < 635944716000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 636133860000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 636133896000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 636259212000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 636448356000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 636448392000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 636573708000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 636762852000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 636762888000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                // Group below 638026884000000000, the unambiguous end of the fall-back at UTC
                // 638026812000000000.
                if (localTicks < 638026884000000000L)
                {
                    if (localTicks < 637077348000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 637077384000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 637208748000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 637391844000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 637391880000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 637523244000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 637712388000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 637712424000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 637837740000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Group below 638970408000000000. It starts with the repeated hour split off at
                // 638026884000000000.
                if (localTicks < 638970408000000000L)
                {
                    if (localTicks < 638026920000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 638152236000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 638341380000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 638341416000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 638472780000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 638655876000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 638655912000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 638787276000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                }
                // Group below 640045260000000000, UTC 640045152000000000 plus 3 h.
                if (localTicks < 640045260000000000L)
                {
                    if (localTicks < 639101772000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 639284868000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 639284904000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 639416268000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 639605412000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 639605448000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 639730764000000000L)
                        return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                    if (localTicks < 639919908000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    if (localTicks < 639919944000000000L)
                        return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                }
                // Flat tail of the upper half. The last three tests finish at the branch edge
                // 641183940000000000.
                if (localTicks < 640234404000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 640234440000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 640365804000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 640548900000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 640548936000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 640680300000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 640863396000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 640863432000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 640994796000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                // -3 h for [640994796000000000, 641183940000000000), running to the unambiguous
                // end of the next fall-back.
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            }
            // Readings from 641183940000000000 to 642127464000000000. The first test finishes the
            // repeated hour whose unambiguous part ended at the previous branch.
            if (localTicks < 642127464000000000L)
            {
                if (localTicks < 641183976000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 641309292000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 641498436000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 641498472000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 641623788000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                if (localTicks < 641812932000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 641812968000000000L)
                    return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
                if (localTicks < 641938284000000000L)
                    return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            }
            // Final flat tests. The last fall-back, at UTC 642756348000000000, yields the pair
            // 642756420000000000 and 642756456000000000.
            if (localTicks < 642258828000000000L)
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            if (localTicks < 642441924000000000L)
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            if (localTicks < 642441960000000000L)
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            if (localTicks < 642573324000000000L)
                return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
            if (localTicks < 642756420000000000L)
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            if (localTicks < 642756456000000000L)
                return new DateTime(localTicks - 108000000000L, DateTimeKind.Utc);
            // Every later reading gets -2 h, matching UtcToLocal's open-ended last span.
            // Subtraction cannot overflow at the top, and this far from zero no clamp is needed.
            return new DateTime(localTicks - 72000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns the first offset-change instant strictly after current, always as a Utc
        /// DateTime. Its list holds bounds where the offset differs on each side. So the no-change
        /// bound 611888184000000000 that UtcToLocal tests is never returned, while the early 8454 s
        /// and 8440 s changes are. The tests use `&lt;`, so passing a change instant itself returns
        /// the following one.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current)
        {
            // Anything not marked Utc, including DateTimeKind.Local, is taken as this zone's wall
            // time and converted with LocalToUtc. A repeated reading therefore starts from the
            // instant LocalToUtc picks, and a skipped one starts from just after the jump. Trace:
            // Unspecified 612782470000000000 becomes 612782362000000000, and the change returned
            // is 612782388000000000, 2600 s later.
            if (current.Kind != DateTimeKind.Utc)
                current = ((ITimeConverter)this).LocalToUtc(current);
            // From here on the value is UTC ticks, compared against the same bounds UtcToLocal
            // uses.
            long currentTicks = current.Ticks;
            // Top split at 635944608000000000. The tree is shaped differently from the two
            // conversion trees, but every value it returns must equal one of their UTC bounds,
            // except the final fixed value.
            if (currentTicks < 635944608000000000L)
            {
                if (currentTicks < 613729404000000000L)
                {
                    // Any current below the first bound, DateTime.MinValue included, returns the
                    // end of the 8454 s span. Each offset change in the table counts, whatever its
                    // size.
                    if (currentTicks < 592954475460000000L)
                        return new DateTime(592954475460000000L, DateTimeKind.Utc);
                    if (currentTicks < 604945931600000000L)
                        return new DateTime(604945931600000000L, DateTimeKind.Utc);
                    // Covers [604945931600000000, 612019512000000000). The answer skips
                    // 611888184000000000 because both sides of that bound use +2 h.
                    if (currentTicks < 612019512000000000L)
                        return new DateTime(612019512000000000L, DateTimeKind.Utc);
                    if (currentTicks < 612782388000000000L)
                        return new DateTime(612782388000000000L, DateTimeKind.Utc);
                    // Trace: current 612800000000000000 fails the three tests before this one and
                    // returns 612912960000000000, the next forward change.
                    if (currentTicks < 612912960000000000L)
                        return new DateTime(612912960000000000L, DateTimeKind.Utc);
                    // Equality case: current exactly 612912960000000000 fails the previous test
                    // and lands here, returning 613097748000000000.
                    if (currentTicks < 613097748000000000L)
                        return new DateTime(613097748000000000L, DateTimeKind.Utc);
                    if (currentTicks < 613229112000000000L)
                        return new DateTime(613229112000000000L, DateTimeKind.Utc);
                    if (currentTicks < 613413972000000000L)
                        return new DateTime(613413972000000000L, DateTimeKind.Utc);
                    if (currentTicks < 613557432000000000L)
                        return new DateTime(613557432000000000L, DateTimeKind.Utc);
                    // Group fall-through: every current in [613557432000000000,
                    // 613729404000000000) returns the group's own bound.
                    return new DateTime(613729404000000000L, DateTimeKind.Utc);
                }
                // Second group, containing the 4 h period. It returns the jump to 4 h at
                // 614536344000000000 and the two drops at 614623536000000000 and
                // 614676348000000000 as three separate changes.
                if (currentTicks < 615437496000000000L)
                {
                    if (currentTicks < 613872864000000000L)
                        return new DateTime(613872864000000000L, DateTimeKind.Utc);
                    if (currentTicks < 614044692000000000L)
                        return new DateTime(614044692000000000L, DateTimeKind.Utc);
                    if (currentTicks < 614536344000000000L)
                        return new DateTime(614536344000000000L, DateTimeKind.Utc);
                    // Current within the 4 h span returns its end, 614623536000000000, an hour's
                    // drop rather than a return to standard time.
                    if (currentTicks < 614623536000000000L)
                        return new DateTime(614623536000000000L, DateTimeKind.Utc);
                    if (currentTicks < 614676348000000000L)
                        return new DateTime(614676348000000000L, DateTimeKind.Utc);
                    if (currentTicks < 614832696000000000L)
                        return new DateTime(614832696000000000L, DateTimeKind.Utc);
                    if (currentTicks < 614991708000000000L)
                        return new DateTime(614991708000000000L, DateTimeKind.Utc);
                    if (currentTicks < 615135096000000000L)
                        return new DateTime(615135096000000000L, DateTimeKind.Utc);
                    if (currentTicks < 615266496000000000L)
                        return new DateTime(615266496000000000L, DateTimeKind.Utc);
                    return new DateTime(615437496000000000L, DateTimeKind.Utc);
                }
                // Third group, up to 617070456000000000.
                if (currentTicks < 617070456000000000L)
                {
                    if (currentTicks < 615631104000000000L)
                        return new DateTime(615631104000000000L, DateTimeKind.Utc);
                    if (currentTicks < 615770208000000000L)
                        return new DateTime(615770208000000000L, DateTimeKind.Utc);
                    if (currentTicks < 615927456000000000L)
                        return new DateTime(615927456000000000L, DateTimeKind.Utc);
                    if (currentTicks < 616078656000000000L)
                        return new DateTime(616078656000000000L, DateTimeKind.Utc);
                    if (currentTicks < 616211712000000000L)
                        return new DateTime(616211712000000000L, DateTimeKind.Utc);
                    if (currentTicks < 616447512000000000L)
                        return new DateTime(616447512000000000L, DateTimeKind.Utc);
                    if (currentTicks < 616526100000000000L)
                        return new DateTime(616526100000000000L, DateTimeKind.Utc);
                    if (currentTicks < 616761216000000000L)
                        return new DateTime(616761216000000000L, DateTimeKind.Utc);
                    if (currentTicks < 616840596000000000L)
                        return new DateTime(616840596000000000L, DateTimeKind.Utc);
                    return new DateTime(617070456000000000L, DateTimeKind.Utc);
                }
                // Fourth group, up to 626523480000000000, holding both long +2 h spans.
                if (currentTicks < 626523480000000000L)
                {
                    if (currentTicks < 617173344000000000L)
                        return new DateTime(617173344000000000L, DateTimeKind.Utc);
                    if (currentTicks < 617355648000000000L)
                        return new DateTime(617355648000000000L, DateTimeKind.Utc);
                    if (currentTicks < 617481684000000000L)
                        return new DateTime(617481684000000000L, DateTimeKind.Utc);
                    // A current anywhere in the long +2 h span returns its end,
                    // 622779768000000000. The result is a fixed instant, however far ahead of
                    // current it lies.
                    if (currentTicks < 622779768000000000L)
                        return new DateTime(622779768000000000L, DateTimeKind.Utc);
                    if (currentTicks < 622864404000000000L)
                        return new DateTime(622864404000000000L, DateTimeKind.Utc);
                    if (currentTicks < 623027736000000000L)
                        return new DateTime(623027736000000000L, DateTimeKind.Utc);
                    if (currentTicks < 623142612000000000L)
                        return new DateTime(623142612000000000L, DateTimeKind.Utc);
                    // Same for the second long span: every current in [623142612000000000,
                    // 626178744000000000) returns 626178744000000000.
                    if (currentTicks < 626178744000000000L)
                        return new DateTime(626178744000000000L, DateTimeKind.Utc);
                    if (currentTicks < 626311764000000000L)
                        return new DateTime(626311764000000000L, DateTimeKind.Utc);
                    return new DateTime(626523480000000000L, DateTimeKind.Utc);
                }
                // Fifth group, up to 628053624000000000.
                if (currentTicks < 628053624000000000L)
                {
                    if (currentTicks < 626620212000000000L)
                        return new DateTime(626620212000000000L, DateTimeKind.Utc);
                    if (currentTicks < 626810328000000000L)
                        return new DateTime(626810328000000000L, DateTimeKind.Utc);
                    if (currentTicks < 626940756000000000L)
                        return new DateTime(626940756000000000L, DateTimeKind.Utc);
                    if (currentTicks < 627122232000000000L)
                        return new DateTime(627122232000000000L, DateTimeKind.Utc);
                    if (currentTicks < 627249204000000000L)
                        return new DateTime(627249204000000000L, DateTimeKind.Utc);
                    if (currentTicks < 627454872000000000L)
                        return new DateTime(627454872000000000L, DateTimeKind.Utc);
                    if (currentTicks < 627563700000000000L)
                        return new DateTime(627563700000000000L, DateTimeKind.Utc);
                    if (currentTicks < 627739128000000000L)
                        return new DateTime(627739128000000000L, DateTimeKind.Utc);
                    if (currentTicks < 627872148000000000L)
                        return new DateTime(627872148000000000L, DateTimeKind.Utc);
                    return new DateTime(628053624000000000L, DateTimeKind.Utc);
                }
                // Sixth group, up to 629624376000000000.
                if (currentTicks < 629624376000000000L)
                {
                    if (currentTicks < 628192692000000000L)
                        return new DateTime(628192692000000000L, DateTimeKind.Utc);
                    if (currentTicks < 628374168000000000L)
                        return new DateTime(628374168000000000L, DateTimeKind.Utc);
                    if (currentTicks < 628513236000000000L)
                        return new DateTime(628513236000000000L, DateTimeKind.Utc);
                    if (currentTicks < 628692984000000000L)
                        return new DateTime(628692984000000000L, DateTimeKind.Utc);
                    if (currentTicks < 628827732000000000L)
                        return new DateTime(628827732000000000L, DateTimeKind.Utc);
                    if (currentTicks < 629007480000000000L)
                        return new DateTime(629007480000000000L, DateTimeKind.Utc);
                    if (currentTicks < 629136180000000000L)
                        return new DateTime(629136180000000000L, DateTimeKind.Utc);
                    if (currentTicks < 629321976000000000L)
                        return new DateTime(629321976000000000L, DateTimeKind.Utc);
                    if (currentTicks < 629456724000000000L)
                        return new DateTime(629456724000000000L, DateTimeKind.Utc);
                    return new DateTime(629624376000000000L, DateTimeKind.Utc);
                }
                // Seventh group, up to 631223676000000000.
                if (currentTicks < 631223676000000000L)
                {
                    if (currentTicks < 629784180000000000L)
                        return new DateTime(629784180000000000L, DateTimeKind.Utc);
                    if (currentTicks < 629944920000000000L)
                        return new DateTime(629944920000000000L, DateTimeKind.Utc);
                    if (currentTicks < 630097812000000000L)
                        return new DateTime(630097812000000000L, DateTimeKind.Utc);
                    if (currentTicks < 630259416000000000L)
                        return new DateTime(630259416000000000L, DateTimeKind.Utc);
                    if (currentTicks < 630406260000000000L)
                        return new DateTime(630406260000000000L, DateTimeKind.Utc);
                    if (currentTicks < 630586080000000000L)
                        return new DateTime(630586080000000000L, DateTimeKind.Utc);
                    if (currentTicks < 630719100000000000L)
                        return new DateTime(630719100000000000L, DateTimeKind.Utc);
                    if (currentTicks < 630912672000000000L)
                        return new DateTime(630912672000000000L, DateTimeKind.Utc);
                    if (currentTicks < 631063800000000000L)
                        return new DateTime(631063800000000000L, DateTimeKind.Utc);
                    return new DateTime(631223676000000000L, DateTimeKind.Utc);
                }
                // Eighth group, up to 632793600000000000.
                if (currentTicks < 632793600000000000L)
                {
                    if (currentTicks < 631368792000000000L)
                        return new DateTime(631368792000000000L, DateTimeKind.Utc);
                    if (currentTicks < 631529532000000000L)
                        return new DateTime(631529532000000000L, DateTimeKind.Utc);
                    if (currentTicks < 631695384000000000L)
                        return new DateTime(631695384000000000L, DateTimeKind.Utc);
                    if (currentTicks < 631844028000000000L)
                        return new DateTime(631844028000000000L, DateTimeKind.Utc);
                    if (currentTicks < 632007288000000000L)
                        return new DateTime(632007288000000000L, DateTimeKind.Utc);
                    if (currentTicks < 632168892000000000L)
                        return new DateTime(632168892000000000L, DateTimeKind.Utc);
                    if (currentTicks < 632314008000000000L)
                        return new DateTime(632314008000000000L, DateTimeKind.Utc);
                    if (currentTicks < 632479104000000000L)
                        return new DateTime(632479104000000000L, DateTimeKind.Utc);
                    if (currentTicks < 632644092000000000L)
                        return new DateTime(632644092000000000L, DateTimeKind.Utc);
                    return new DateTime(632793600000000000L, DateTimeKind.Utc);
                }
                // Ninth group, up to 634372128000000000. Trace: current 633500000000000000 fails
                // the first four tests and returns 633587580000000000, the next fall-back.
                if (currentTicks < 634372128000000000L)
                {
                    if (currentTicks < 632952540000000000L)
                        return new DateTime(632952540000000000L, DateTimeKind.Utc);
                    if (currentTicks < 633108096000000000L)
                        return new DateTime(633108096000000000L, DateTimeKind.Utc);
                    if (currentTicks < 633254940000000000L)
                        return new DateTime(633254940000000000L, DateTimeKind.Utc);
                    if (currentTicks < 633422592000000000L)
                        return new DateTime(633422592000000000L, DateTimeKind.Utc);
                    if (currentTicks < 633587580000000000L)
                        return new DateTime(633587580000000000L, DateTimeKind.Utc);
                    if (currentTicks < 633737088000000000L)
                        return new DateTime(633737088000000000L, DateTimeKind.Utc);
                    if (currentTicks < 633896028000000000L)
                        return new DateTime(633896028000000000L, DateTimeKind.Utc);
                    if (currentTicks < 634051584000000000L)
                        return new DateTime(634051584000000000L, DateTimeKind.Utc);
                    if (currentTicks < 634198428000000000L)
                        return new DateTime(634198428000000000L, DateTimeKind.Utc);
                    return new DateTime(634372128000000000L, DateTimeKind.Utc);
                }
                // Flat tests for the rest of the lower branch.
                if (currentTicks < 634531068000000000L)
                    return new DateTime(634531068000000000L, DateTimeKind.Utc);
                if (currentTicks < 634686624000000000L)
                    return new DateTime(634686624000000000L, DateTimeKind.Utc);
                if (currentTicks < 634839516000000000L)
                    return new DateTime(634839516000000000L, DateTimeKind.Utc);
                if (currentTicks < 635001120000000000L)
                    return new DateTime(635001120000000000L, DateTimeKind.Utc);
                if (currentTicks < 635184252000000000L)
                    return new DateTime(635184252000000000L, DateTimeKind.Utc);
                if (currentTicks < 635315616000000000L)
                    return new DateTime(635315616000000000L, DateTimeKind.Utc);
                if (currentTicks < 635498748000000000L)
                    return new DateTime(635498748000000000L, DateTimeKind.Utc);
                if (currentTicks < 635630112000000000L)
                    return new DateTime(635630112000000000L, DateTimeKind.Utc);
                if (currentTicks < 635813244000000000L)
                    return new DateTime(635813244000000000L, DateTimeKind.Utc);
                // Every current in [635813244000000000, 635944608000000000) returns the branch
                // edge.
                return new DateTime(635944608000000000L, DateTimeKind.Utc);
            }
            // Group up to 637523136000000000.
            if (currentTicks < 637523136000000000L)
            {
                if (currentTicks < 636133788000000000L)
                    return new DateTime(636133788000000000L, DateTimeKind.Utc);
                if (currentTicks < 636259104000000000L)
                    return new DateTime(636259104000000000L, DateTimeKind.Utc);
                if (currentTicks < 636448284000000000L)
                    return new DateTime(636448284000000000L, DateTimeKind.Utc);
                if (currentTicks < 636573600000000000L)
                    return new DateTime(636573600000000000L, DateTimeKind.Utc);
                if (currentTicks < 636762780000000000L)
                    return new DateTime(636762780000000000L, DateTimeKind.Utc);
                if (currentTicks < 636894144000000000L)
                    return new DateTime(636894144000000000L, DateTimeKind.Utc);
                if (currentTicks < 637077276000000000L)
                    return new DateTime(637077276000000000L, DateTimeKind.Utc);
                if (currentTicks < 637208640000000000L)
                    return new DateTime(637208640000000000L, DateTimeKind.Utc);
                if (currentTicks < 637391772000000000L)
                    return new DateTime(637391772000000000L, DateTimeKind.Utc);
                return new DateTime(637523136000000000L, DateTimeKind.Utc);
            }
            // Group up to 639101664000000000.
            if (currentTicks < 639101664000000000L)
            {
                if (currentTicks < 637712316000000000L)
                    return new DateTime(637712316000000000L, DateTimeKind.Utc);
                if (currentTicks < 637837632000000000L)
                    return new DateTime(637837632000000000L, DateTimeKind.Utc);
                if (currentTicks < 638026812000000000L)
                    return new DateTime(638026812000000000L, DateTimeKind.Utc);
                if (currentTicks < 638152128000000000L)
                    return new DateTime(638152128000000000L, DateTimeKind.Utc);
                if (currentTicks < 638341308000000000L)
                    return new DateTime(638341308000000000L, DateTimeKind.Utc);
                if (currentTicks < 638472672000000000L)
                    return new DateTime(638472672000000000L, DateTimeKind.Utc);
                if (currentTicks < 638655804000000000L)
                    return new DateTime(638655804000000000L, DateTimeKind.Utc);
                if (currentTicks < 638787168000000000L)
                    return new DateTime(638787168000000000L, DateTimeKind.Utc);
                if (currentTicks < 638970300000000000L)
                    return new DateTime(638970300000000000L, DateTimeKind.Utc);
                return new DateTime(639101664000000000L, DateTimeKind.Utc);
            }
            // Group up to 640680192000000000.
            if (currentTicks < 640680192000000000L)
            {
                if (currentTicks < 639284796000000000L)
                    return new DateTime(639284796000000000L, DateTimeKind.Utc);
                if (currentTicks < 639416160000000000L)
                    return new DateTime(639416160000000000L, DateTimeKind.Utc);
                if (currentTicks < 639605340000000000L)
                    return new DateTime(639605340000000000L, DateTimeKind.Utc);
                if (currentTicks < 639730656000000000L)
                    return new DateTime(639730656000000000L, DateTimeKind.Utc);
                if (currentTicks < 639919836000000000L)
                    return new DateTime(639919836000000000L, DateTimeKind.Utc);
                if (currentTicks < 640045152000000000L)
                    return new DateTime(640045152000000000L, DateTimeKind.Utc);
                if (currentTicks < 640234332000000000L)
                    return new DateTime(640234332000000000L, DateTimeKind.Utc);
                if (currentTicks < 640365696000000000L)
                    return new DateTime(640365696000000000L, DateTimeKind.Utc);
                if (currentTicks < 640548828000000000L)
                    return new DateTime(640548828000000000L, DateTimeKind.Utc);
                return new DateTime(640680192000000000L, DateTimeKind.Utc);
            }
            // Group up to 642258720000000000.
            if (currentTicks < 642258720000000000L)
            {
                if (currentTicks < 640863324000000000L)
                    return new DateTime(640863324000000000L, DateTimeKind.Utc);
                if (currentTicks < 640994688000000000L)
                    return new DateTime(640994688000000000L, DateTimeKind.Utc);
                if (currentTicks < 641183868000000000L)
                    return new DateTime(641183868000000000L, DateTimeKind.Utc);
                if (currentTicks < 641309184000000000L)
                    return new DateTime(641309184000000000L, DateTimeKind.Utc);
                if (currentTicks < 641498364000000000L)
                    return new DateTime(641498364000000000L, DateTimeKind.Utc);
                if (currentTicks < 641623680000000000L)
                    return new DateTime(641623680000000000L, DateTimeKind.Utc);
                if (currentTicks < 641812860000000000L)
                    return new DateTime(641812860000000000L, DateTimeKind.Utc);
                if (currentTicks < 641938176000000000L)
                    return new DateTime(641938176000000000L, DateTimeKind.Utc);
                if (currentTicks < 642127356000000000L)
                    return new DateTime(642127356000000000L, DateTimeKind.Utc);
                return new DateTime(642258720000000000L, DateTimeKind.Utc);
            }
            // Last bounds, tested flat.
            if (currentTicks < 642441852000000000L)
                return new DateTime(642441852000000000L, DateTimeKind.Utc);
            if (currentTicks < 642573216000000000L)
                return new DateTime(642573216000000000L, DateTimeKind.Utc);
            if (currentTicks < 642756348000000000L)
                return new DateTime(642756348000000000L, DateTimeKind.Utc);
            // For current at or after 642756348000000000 this fixed value is returned without a
            // further test. It equals the last UTC threshold entry, 6216818400 s, at which the
            // offset is 2 h on both sides.
            return new DateTime(642815064000000000L, DateTimeKind.Utc);
        }
        #endregion ITimeConverter interface

        #region ITimeZoneThresholdInfoProvider interface:
        /// <summary>
        /// Returns the UTC-keyed threshold list, building it on the first call and handing out the
        /// same read-only instance afterwards.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
        {
            // Unlocked fast path: once the field is set, callers never take the lock.
            if (_utcThresholds == null)
            {
                // Lock object used only for this list, so first calls to the local list or to
                // ThresholdInfo don't wait on this build.
                lock (_lockUtcObj)
                {
                    // Rechecked under the lock. A thread that blocked while another built the list
                    // finds it set and returns it rather than building a second copy.
                    if (_utcThresholds == null)
                    {
                        // Each instance fills its own field. The builder is static and returns a
                        // new list on each call, so separate Converter120 instances hold separate
                        // but equal lists.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Returned directly. The wrapper is read-only to callers, so sharing one instance
            // among threads relies on nobody mutating it.
            return _utcThresholds;
        }
        /// <summary>
        /// Builds the UTC-side list in ascending order. Each entry pairs a time in seconds with the
        /// one offset in force until that time, so an entry closes a span rather than opening it.
        /// Trace: 1230759546 s with 8454 s gives 1230759546 × 10,000,000 + 580646880000000000 =
        /// 592954475460000000, UtcToLocal's first bound, below which it adds 8454 s. Adjacent
        /// entries may repeat an offset, as the two "IST-2" entries ending 3124130400 and
        /// 3137263200 do.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
        {
            // Entries are kept in the order added, and that order must stay ascending for anything
            // that searches the list by time.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            // A fresh offset list is made before each entry, so no two thresholds are handed the
            // same list object.
            List<ITimeZoneOffset> localOffsets = new List<ITimeZoneOffset>();
            // 8454 s, the offset UtcToLocal adds below its first bound.
            localOffsets.Add(new TimeZoneOffset(8454, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1230759546L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(8440, "JMT"));
            // 8440 s span ending at 2429905160 s, matching UtcToLocal's bound 604945931600000000.
            threshold = new TimeZoneThreshold(2429905160L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // First of two adjacent 2 h spans. The boundary at 3124130400 s has no offset change
            // and appears in UtcToLocal only as two tests with the same result.
            threshold = new TimeZoneThreshold(3124130400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3137263200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            // 3 h span ending at 3213550800 s, the fall-back that UtcToLocal tests at
            // 612782388000000000.
            threshold = new TimeZoneThreshold(3213550800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3226608000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3245086800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3258223200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3276709200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3291055200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3308252400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3322598400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3339781200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3388946400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(14400, "IDDT-4"));
            // The only 4 h entry in this list. It ends at 3397665600 s, UtcToLocal's bound
            // 614623536000000000.
            threshold = new TimeZoneThreshold(3397665600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            // 3 h between the 4 h span and the return to 2 h at 3402946800 s.
            threshold = new TimeZoneThreshold(3402946800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3418581600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3434482800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3448821600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3461961600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3479061600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3498422400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3512332800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3528057600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3543177600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3556483200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3580063200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3587922000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3611433600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3619371600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3642357600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3652646400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3670876800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            // 3 h span ending at 3683480400 s, after which comes a 2 h span running to 4213288800
            // s, 529808400 s with no change.
            threshold = new TimeZoneThreshold(3683480400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4213288800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4221752400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4238085600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4249573200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // 2 h span from 4249573200 s to 4553186400 s, 303613200 s long, the second multi-year
            // standard span.
            threshold = new TimeZoneThreshold(4553186400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4566488400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4587660000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4597333200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4616344800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4629387600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4647535200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4660232400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4680799200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4691682000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4709224800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4722526800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4740674400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4754581200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4772728800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4786635600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4804610400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4818085200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4836060000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4848930000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4867509600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4880984400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4897749600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4913730000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4929804000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4945093200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4961253600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4975938000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4993920000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5007222000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5026579200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5041692000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5057679600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5072191200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5088265200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5104850400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5119714800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5136040800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5152201200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5166712800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5183222400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5199721200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5214672000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5230566000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5246121600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5260806000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5277571200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5294070000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5309020800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5324914800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5340470400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5355154800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5372524800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5388418800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5403974400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5419263600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5435424000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            // 3 h span ending at 5453737200 s: 5453737200 + 58064688000 = 63518425200 s, so tick
            // bound 635184252000000000 in UtcToLocal.
            threshold = new TimeZoneThreshold(5453737200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5466873600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5485186800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5498323200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5516636400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5529772800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5548690800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5561222400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5580140400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5592672000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5611590000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5624726400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5643039600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5656176000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5674489200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5687625600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5706543600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5719075200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5737993200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5750524800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5769442800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5782579200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5800892400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5814028800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5832342000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5845478400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5863791600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5876928000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5895846000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5908377600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5927295600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5939827200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5958745200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5971881600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5990194800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6003331200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6021644400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6034780800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6053698800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6066230400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6085148400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6097680000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6116598000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6129129600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6148047600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6161184000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6179497200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6192633600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            // Last 3 h entry, ending at 6210946800 s, i.e. tick bound 642756348000000000, the last
            // bound UtcToLocal tests.
            threshold = new TimeZoneThreshold(6210946800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // Closing 2 h entry at 6216818400 s, or 642815064000000000 ticks. UtcToLocal has no
            // bound here, and GetNextDSTChange returns this value for every input past the last 3
            // h span.
            threshold = new TimeZoneThreshold(6216818400L, localOffsets);
            thresholds.Add(threshold);
            // Wrapped so callers through the interface can't add or remove entries. The builder
            // keeps no other reference to the underlying list.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Same lazy, per-instance caching as the UTC list, with its own lock and field.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
        {
            // Fast path without the lock once the local list exists.
            if (_localThresholds == null)
            {
                // Separate lock from the UTC list, so one build doesn't wait on the other.
                lock (_lockLocalObj)
                {
                    // Second test under the lock, so a waiting thread reuses the list built
                    // meanwhile.
                    if (_localThresholds == null)
                    {
                        // Built once per instance on the first call through this interface member.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // Same read-only instance returned on every call after the first.
            return _localThresholds;
        }
        /// <summary>
        /// Builds the wall-clock-keyed list. Each entry's time is the end, in local seconds, of a
        /// span, and it carries every offset a reading in that span can mean. A normal span has one
        /// offset; a span of twice-occurring readings has two, old offset first. Bounds follow
        /// LocalToUtc's rule: the UTC change time plus the new offset, and at a backward change a
        /// second entry at the UTC time plus the old offset. Trace: the UTC change at 3213550800 s
        /// from 3 h to 2 h yields 3213558000 (+7200) with "IDT-3" only, and 3213561600 (+10800)
        /// with both.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
        {
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(8454, "LMT"));
            // 1230767986 s is the UTC end 1230759546 s plus 8440 s, the offset after the change;
            // it matches LocalToUtc's first bound 592954559860000000. The 14 s of readings
            // repeated at this change get no two-offset entry and fall in the next entry, which
            // lists 8440 s only.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(1230767986L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(8440, "JMT"));
            // Local end of the unambiguous 8440 s span: UTC 2429905160 s plus 7200 s.
            threshold = new TimeZoneThreshold(2429912360L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(8440, "JMT"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // Two-offset entry for the 1240 s of readings between 2429912360 and 2429913600 s that
            // occur under both 8440 s and 2 h. LocalToUtc resolves these with the first listed
            // offset.
            threshold = new TimeZoneThreshold(2429913600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // From 2429913600 to 3124137600 s only 2 h applies. The end is the no-change UTC bound
            // 3124130400 s plus 7200 s.
            threshold = new TimeZoneThreshold(3124137600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // Ends at 3137263200 s plus 10800 s. A forward change adds only the new, larger offset
            // and gets no two-offset entry, so the skipped hour is listed under 2 h.
            threshold = new TimeZoneThreshold(3137274000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            // 3 h span ending at UTC 3213550800 s plus 7200 s.
            threshold = new TimeZoneThreshold(3213558000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // Repeated hour [3213558000, 3213561600) listed under both offsets, the pre-change one
            // first.
            threshold = new TimeZoneThreshold(3213561600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3226618800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3245094000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3245097600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3258234000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3276716400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3276720000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3291066000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3308259600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3308263200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3322609200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3339788400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3339792000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3388960800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(14400, "IDDT-4"));
            // Local end of the 4 h span: UTC 3397665600 s plus 10800 s, the next offset.
            threshold = new TimeZoneThreshold(3397676400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(14400, "IDDT-4"));
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            // Readings repeated when 4 h drops to 3 h. "IDDT-4" comes first because it was in
            // force before, matching LocalToUtc's -4 h for both tests.
            threshold = new TimeZoneThreshold(3397680000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3402954000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // The drop from 3 h to 2 h right after gives the same pair shape, at 3402954000 and
            // 3402957600 s.
            threshold = new TimeZoneThreshold(3402957600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3418592400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3434490000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3434493600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3448832400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3461968800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3461972400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3479072400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3498429600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3498433200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3512343600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3528064800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3528068400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3543188400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3556490400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3556494000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3580074000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3587929200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3587932800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3611444400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3619378800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3619382400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3642368400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3652653600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3652657200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3670887600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(3683487600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(3683491200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // 2 h across the long span, ending at 4213288800 s plus 10800 s = 4213299600 s.
            threshold = new TimeZoneThreshold(4213299600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4221759600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4221763200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4238096400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4249580400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4249584000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4553197200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4566495600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4566499200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4587670800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4597340400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4597344000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4616355600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4629394800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4629398400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4647546000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4660239600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4660243200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4680810000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4691689200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4691692800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4709235600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4722534000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4722537600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4740685200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4754588400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4754592000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4772739600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4786642800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4786646400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4804621200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4818092400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4818096000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4836070800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4848937200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4848940800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4867520400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4880991600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4880995200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4897760400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4913737200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4913740800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4929814800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4945100400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4945104000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4961264400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(4975945200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4975948800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(4993930800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5007229200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5007232800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5026590000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5041699200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5041702800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5057690400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5072198400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5072202000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5088276000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5104857600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5104861200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5119725600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5136048000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5136051600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5152212000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5166720000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5166723600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5183233200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5199728400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5199732000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5214682800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5230573200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5230576800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5246132400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5260813200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5260816800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5277582000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5294077200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5294080800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5309031600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5324922000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5324925600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5340481200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5355162000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5355165600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5372535600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5388426000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5388429600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5403985200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5419270800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5419274400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5435434800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5453744400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // 5453744400 and 5453748000 s are the UTC end 5453737200 s plus 2 h and plus 3 h, i.e.
            // LocalToUtc's bounds 635184324000000000 and 635184360000000000.
            threshold = new TimeZoneThreshold(5453748000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5466884400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5485194000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5485197600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5498334000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5516643600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5516647200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5529783600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5548698000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5548701600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5561233200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5580147600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5580151200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5592682800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5611597200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5611600800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5624737200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5643046800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5643050400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5656186800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5674496400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5674500000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5687636400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5706550800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5706554400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5719086000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5738000400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5738004000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5750535600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5769450000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5769453600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5782590000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5800899600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5800903200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5814039600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5832349200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5832352800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5845489200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5863798800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5863802400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5876938800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5895853200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5895856800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5908388400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5927302800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5927306400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5939838000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5958752400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5958756000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5971892400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(5990202000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(5990205600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6003342000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6021651600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6021655200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6034791600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6053706000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6053709600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6066241200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6085155600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6085159200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6097690800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6116605200L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6116608800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6129140400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6148054800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6148058400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6161194800L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6179504400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6179508000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6192644400L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            threshold = new TimeZoneThreshold(6210954000L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(10800, "IDT-3"));
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            threshold = new TimeZoneThreshold(6210957600L, localOffsets);
            thresholds.Add(threshold);
            localOffsets = new List<ITimeZoneOffset>();
            localOffsets.Add(new TimeZoneOffset(7200, "IST-2"));
            // Last entry, 6216818400 s plus 7200 s. LocalToUtc has no bound there and returns -2 h
            // on both sides.
            threshold = new TimeZoneThreshold(6216825600L, localOffsets);
            thresholds.Add(threshold);
            // Read-only wrapper, as for the UTC list.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
        }

        /// <summary>
        /// Lazily creates one TimeZoneThresholdInfo per converter, passing this instance to it, and
        /// returns that same object on every later read.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
        {
            get
            {
                // Unlocked check so reads after the first don't contend.
                if (_infoObj == null)
                {
                    // Own lock, separate from the two list locks.
                    lock (_lockInfoObj)
                    {
                        // Rechecked inside the lock, so two first readers don't each create an
                        // object.
                        if (_infoObj == null)
                        {
                            // Receives this converter; anything it reads from the threshold lists
                            // goes through the lazy getters above.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // The same instance on every read once created.
                return _infoObj;
            }
        }
        #endregion ITimeZoneThresholdInfoProvider interface

        /// <summary>
        /// Guards only the first build of _utcThresholds. It is per instance, matching the
        /// per-instance field it protects.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Guards only the first build of _localThresholds.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Guards only the first creation of _infoObj.
        /// </summary>
        private readonly object _lockInfoObj = new object();

        /// <summary>
        /// Null until GetUtcThresholds first runs; set once, never cleared.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Null until GetLocalThresholds first runs; set once, never cleared.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Null until ThresholdInfo is first read; after that the same object is returned.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
    }
}
