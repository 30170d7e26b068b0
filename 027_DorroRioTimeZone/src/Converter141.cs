/*
 * Converts DateTime values between UTC and the Asia/Ulaanbaatar wall clock by comparing raw ticks
 * with hard-coded transition boundaries and adding or subtracting one of four fixed offsets.
 * UtcToLocal and GetNextDSTChange walk the same ladder of UTC boundaries, LocalToUtc walks a
 * parallel ladder in local ticks, and GetNextDSTChange runs LocalToUtc first on any input not
 * marked Utc. The same transitions are also published as two threshold lists in whole seconds, one
 * keyed by UTC and one by local time. Each list is built once on first request and cached per
 * instance behind its own lock, and a TimeZoneThresholdInfo built from this instance is created
 * lazily the same way.
 */
namespace DorroRio.TimeZone {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using DorroRio;

    /// <summary>
    /// Converts between UTC and Asia/Ulaanbaatar time
    /// </summary>
    internal sealed class Converter141: ITimeConverter, ITimeZoneThresholdInfoProvider {

        /// <summary>
        /// See <see cref="ITimeZoneThresholdInfoProvider.TimeZoneId"/>.
        /// </summary>
        public string TimeZoneId { get { return "141"; } }

        /// <summary>
        /// See <see cref="ITimeZoneThresholdInfoProvider.TimeZoneName"/>.
        /// </summary>
        [SuppressMessage("Style", "IDE0006:Use expression-bodied member", Justification = "Different in 4.5")]
        public string TimeZoneName { get { return "Asia/Ulaanbaatar"; } }

        /// <summary>
        /// Converts a <see cref="DateTime"/> from UTC to local time.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc) {
           // Kind is never read, so a Local or Unspecified input is treated as if its ticks were
           // UTC. The lookup is a two-level ladder: outer tests against the last boundary of each
           // group of ten spans pick a group, then inner tests in ascending order pick the span,
           // so no input needs more than eighteen comparisons. Each boundary is an exclusive upper
           // bound, so a tick equal to a boundary already gets the following span's offset. The
           // result is marked Unspecified, since DateTimeKind.Local would denote the machine's
           // zone rather than this one.
           long ticks = utc.Ticks;
           // 626638140000000000 is the tenth boundary and closes the span that this group's final
           // return covers, so ticks below it are settled inside this block. Example:
           // 625600000000000000 passes this test, fails the first three inner tests (it is not
           // below 601026655480000000, 623880324000000000 or 625535712000000000), is below
           // 625693788000000000 and so gets 324,000,000,000 ticks added.
           if (ticks < 626638140000000000L) {
               // Below the first boundary the offset is 256,520,000,000 ticks, which is 25,652
               // seconds at 10,000,000 ticks per second, or 7 h 7 min 32 s, the value carried by
               // the LMT entry of both threshold tables. Ticks are never negative, so this sum
               // never drops below zero; DateTime.MinValue comes out as 256,520,000,000 ticks.
               if (ticks < 601026655480000000L) {
                  return new DateTime(ticks + 256520000000L, DateTimeKind.Unspecified);
               }
               // From 601026655480000000 the offset is 252,000,000,000 ticks, exactly 7 hours and
               // 452 seconds less than before (25,652 − 25,200). The wall clock therefore steps
               // back 452 seconds at this boundary, and local times in that stretch occur twice,
               // which LocalToUtc has to resolve to one instant.
               if (ticks < 623880324000000000L) {
                  return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
               }
               // Here the offset grows to 288,000,000,000 ticks (8 hours), so at
               // 623880324000000000 the wall clock jumps forward one hour and the local hour in
               // between has no UTC instant at all.
               if (ticks < 625535712000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               // First 9-hour span, 324,000,000,000 ticks; from here on the spans alternate
               // between 9 and 8 hours. This one runs from 625535712000000000 to
               // 625693788000000000, a difference of 158,076,000,000,000 ticks, 15,807,600 seconds
               // or about 183 days.
               if (ticks < 625693788000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               // Back to 8 hours from 625693788000000000: the wall clock is set back an hour, so
               // the local hour just before this boundary is read twice. This 8-hour span ends
               // 158,148,000,000,000 ticks (about 183 days) later, at 625851936000000000.
               if (ticks < 625851936000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               // Spacing between boundaries of the same kind is near a year but not fixed:
               // 626009148000000000 − 625693788000000000 = 315,360,000,000,000 ticks (365 days),
               // while 626323644000000000 − 626009148000000000 = 314,496,000,000,000 ticks (364
               // days). No boundary can be derived from the previous one by adding a constant, so
               // each has to be listed.
               if (ticks < 626009148000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 626166432000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 626323644000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 626480928000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               // Reached only for ticks in [626480928000000000, 626638140000000000): every inner
               // test failed while the outer test passed. Ending the group with a plain return
               // instead of a tenth comparison relies on the outer bound being exactly the group's
               // last boundary; if the two ever differed, ticks in the gap would silently get this
               // offset.
               return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
           }
           // Entered only when ticks are at least 626638140000000000, so the inner tests need no
           // lower bound. Every group has the same shape, and the outer bounds must ascend in step
           // with the inner ones; a boundary placed out of order would send ticks into the wrong
           // span without any error.
           if (ticks < 628216668000000000L) {
               if (ticks < 626795424000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 626952636000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 627109920000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 627267132000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 627424416000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 627581628000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 627738912000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               // The 9-hour span [627738912000000000, 627902172000000000) lasts
               // 163,260,000,000,000 ticks, 16,326,000 seconds or about 189 days, some seven days
               // longer than the 9-hour span [627424416000000000, 627581628000000000) before it,
               // which is about 182 days, so span lengths are not uniform.
               if (ticks < 627902172000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 628059456000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               // As in every group of this method, the fall-through applies 9 hours, here for
               // ticks in [628059456000000000, 628216668000000000); in LocalToUtc the groups do
               // not all end on the same offset.
               return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
           }
           if (ticks < 629795196000000000L) {
               if (ticks < 628373952000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 628531164000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 628688448000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 628845660000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 629002944000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 629160156000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 629317440000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 629474652000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               // An 8-hour span of unusual length: [629474652000000000, 629637984000000000) is
               // 163,332,000,000,000 ticks, about 189 days, the same gap as between UTC thresholds
               // 4882777200 and 4899110400 (16,333,200 seconds).
               if (ticks < 629637984000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
           }
           if (ticks < 632001924000000000L) {
               if (ticks < 629952480000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 630109692000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 630266976000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 630424188000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               // The 8-hour span [630424188000000000, 631239912000000000) lasts
               // 815,724,000,000,000 ticks, 81,572,400 seconds or about 944 days, with no 9-hour
               // span inside it; the UTC threshold table shows the same gap between 4977730800 and
               // 5059303200.
               if (ticks < 631239912000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               // The 9-hour span right after that long stretch is shorter than its neighbours:
               // 631372932000000000 − 631239912000000000 = 133,020,000,000,000 ticks, 13,302,000
               // seconds or about 154 days.
               if (ticks < 631372932000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 631530216000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 631687428000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 631844712000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
           }
           if (ticks < 636102396000000000L) {
               if (ticks < 632159208000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 632316420000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 632473704000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 632630916000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 632788200000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 632951460000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               // Second long 8-hour stretch: [632951460000000000, 635630760000000000) is
               // 2,679,300,000,000,000 ticks, 267,930,000 seconds or about 3,101 days, matching
               // the gap between UTC thresholds 5230458000 and 5498388000.
               if (ticks < 635630760000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 635787900000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 635945256000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
           }
           // Worked trace: ticks 637000000000000000 fail the five earlier outer tests, pass this
           // one, fail the inner tests at 636259752000000000, 636422940000000000,
           // 636580296000000000, 636737436000000000 and 636894792000000000, and stop below
           // 637051932000000000, so 9 hours are added after twelve comparisons.
           if (ticks < 637680924000000000L) {
               if (ticks < 636259752000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 636422940000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 636580296000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 636737436000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 636894792000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 637051932000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 637209288000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 637366428000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 637523784000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
           }
           if (ticks < 639259452000000000L) {
               if (ticks < 637838280000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 637995420000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 638152776000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 638315964000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 638473320000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 638630460000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 638787816000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 638944956000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 639102312000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
           }
           if (ticks < 640837980000000000L) {
               if (ticks < 639416808000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 639573948000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 639731304000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 639894492000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 640051848000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 640208988000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 640366344000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 640523484000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 640680840000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
           }
           if (ticks < 642416508000000000L) {
               if (ticks < 640995336000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 641152476000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 641309832000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 641466972000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 641624328000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 641787516000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 641944872000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 642102012000000000L) {
                  return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
               }
               if (ticks < 642259368000000000L) {
                  return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
               }
               return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
           }
           // After the nine full groups the last two boundaries are tested one at a time, without
           // an outer group test.
           if (ticks < 642573864000000000L) {
               return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
           }
           if (ticks < 642731004000000000L) {
               return new DateTime(ticks + 324000000000L, DateTimeKind.Unspecified);
           }
           // Every tick from 642731004000000000 upward gets 8 hours. For an input within
           // 288,000,000,000 ticks of DateTime.MaxValue (3,155,378,975,999,999,999 ticks) the sum
           // exceeds the maximum and the DateTime constructor throws ArgumentOutOfRangeException.
           return new DateTime(ticks + 288000000000L, DateTimeKind.Unspecified);
        }

        /// <summary>
        /// Converts a <see cref="DateTime"/> from local time to UTC.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local) {
           // Maps a wall-clock time in this zone to UTC by subtracting the offset. The input's Kind
           // is never read, and the result is always Utc. Each boundary here is a UtcToLocal
           // boundary plus an offset, and that choice decides how skipped and repeated local hours
           // resolve. A result below zero ticks is clamped to DateTime.MinValue.
           long ticks = local.Ticks;
           // The local ladder has more boundaries than the UTC one, because each change from 9 to
           // 8 hours contributes two, one where the repeated hour starts and one where it ends.
           // Its groups of ten therefore hold different transitions than those in UtcToLocal, and
           // the outer bounds do not line up; 626323932000000000 is again the last boundary of its
           // own group.
           if (ticks < 626323932000000000L) {
               // The LMT branch ends at 601026907480000000, the first UTC boundary plus 7 hours
               // rather than plus 25,652 seconds, so it stops 452 seconds before the LMT wall
               // clock does. Local ticks in [601026907480000000, 601026912000000000), which occur
               // twice, fall to the 7-hour branch and map to the later instant. Example:
               // 601026910000000000 − 252,000,000,000 = 601026658000000000, at or past the UTC
               // boundary, which UtcToLocal turns back into 601026910000000000.
               if (ticks < 601026907480000000L) {
                  // Only this branch can see ticks smaller than the amount subtracted, since every
                  // later branch starts far above 324,000,000,000 ticks. Local DateTime.MinValue
                  // (0 ticks) would give −256,520,000,000; Math.Max raises that to 0, the DateTime
                  // constructor's lower limit, where a negative value would make it throw.
                  return new DateTime(Math.Max(ticks - 256520000000L, 0L), DateTimeKind.Utc);
               }
               // The 7-hour branch runs up to 623880612000000000, the UTC boundary plus 8 hours,
               // so the skipped hour [623880576000000000, 623880612000000000) still subtracts 7
               // hours. Example: 623880576000000000 − 252,000,000,000 = 623880324000000000,
               // exactly the UTC boundary, which UtcToLocal maps to 623880612000000000, one hour
               // after the input; a skipped time is pushed forward rather than rejected.
               if (ticks < 623880612000000000L) {
                  return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
               }
               // From 623880612000000000 the offset is 8 hours, and this branch runs up to
               // 625536036000000000, the next UTC boundary plus 9 hours. Local times in the hour
               // skipped by the jump from 8 to 9 hours, [625536000000000000, 625536036000000000),
               // therefore subtract 8 hours and come back from UtcToLocal one hour later.
               if (ticks < 625536036000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               // 625694076000000000 is the UTC boundary 625693788000000000 plus 8 hours, the local
               // tick at which the hour set back from 9 to 8 hours begins to repeat; below it only
               // the 9-hour reading exists.
               if (ticks < 625694076000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               // This branch covers exactly the repeated hour, [625694076000000000,
               // 625694112000000000), and subtracts 9 hours like the one above, so each repeated
               // local time maps to the earlier of its two instants. Example: 625694100000000000 −
               // 324,000,000,000 = 625693776000000000, below the UTC boundary 625693788000000000.
               // The split matches the two-offset entries of the local threshold table one for
               // one.
               if (ticks < 625694112000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               // After the repeated hour the offset is 8 hours until 625852260000000000, the
               // following UTC boundary plus 9 hours, which again leaves the next skipped hour on
               // the 8-hour side.
               if (ticks < 625852260000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               // The same pair pattern for the next change from 9 to 8 hours: 626009436000000000
               // and 626009472000000000 are the UTC boundary 626009148000000000 plus 8 and plus 9
               // hours, and both sides subtract 9 hours.
               if (ticks < 626009436000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626009472000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626166756000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               // Fall-through of the first group covers [626166756000000000, 626323932000000000)
               // with 9 hours; its upper end is where a repeated hour starts, and the next group
               // finishes that hour.
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 627267456000000000L) {
               // Groups cut the transitions at arbitrary points: this first test of the second
               // group ends the repeated hour that began at 626323932000000000, the outer bound of
               // the previous group, so one pair of identical 9-hour branches straddles two
               // groups. Both values are 626323644000000000 plus 8 and plus 9 hours.
               if (ticks < 626323968000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626481252000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626638428000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626638464000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626795748000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626952924000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626952960000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627110244000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 628374276000000000L) {
               if (ticks < 627424740000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627581916000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627581952000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627739236000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627902460000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627902496000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628059780000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628216956000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628216992000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               // This group falls through to 8 hours while the first two fall through to 9 hours;
               // with three local boundaries for most years, groups of ten end on different kinds
               // of span.
               return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
           }
           // Worked round trip: local 629000000000000000 fails three outer tests, passes this one,
           // fails five inner tests and stops below 629003268000000000, giving 629000000000000000
           // − 288,000,000,000 = 628999712000000000. UtcToLocal finds that below
           // 629002944000000000, adds 8 hours and returns the original local ticks.
           if (ticks < 629474940000000000L) {
               if (ticks < 628531452000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628531488000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628688772000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628845948000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628845984000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629003268000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629160444000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629160480000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629317764000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 630424512000000000L) {
               if (ticks < 629474976000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629638308000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629795484000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629795520000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629952804000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 630109980000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 630110016000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 630267300000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 632159532000000000L) {
               // This 8-hour branch covers the long local stretch [630424512000000000,
               // 631240236000000000), the UTC span of about 944 days shifted by 9 hours at both
               // ends, with no repeated hour inside it.
               if (ticks < 631240236000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631373220000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631373256000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631530540000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631687716000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631687752000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631845036000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632002212000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632002248000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
           }
           if (ticks < 635788188000000000L) {
               if (ticks < 632316708000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632316744000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632474028000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632631204000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632631240000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632788524000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632951748000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632951784000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               // Second long 8-hour stretch in local ticks, [632951784000000000,
               // 635631084000000000); both ends are the matching UTC boundaries
               // (632951460000000000 and 635630760000000000) plus 9 hours.
               if (ticks < 635631084000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 636737760000000000L) {
               if (ticks < 635788224000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 635945580000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 636102684000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 636102720000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 636260076000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 636423228000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 636423264000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 636580620000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 637838604000000000L) {
               if (ticks < 636895116000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637052220000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637052256000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637209612000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637366716000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637366752000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637524108000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637681212000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637681248000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
           }
           if (ticks < 638945244000000000L) {
               if (ticks < 637995708000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637995744000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638153100000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638316252000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638316288000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638473644000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638630748000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638630784000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638788140000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 639894816000000000L) {
               if (ticks < 638945280000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639102636000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639259740000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639259776000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639417132000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639574236000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639574272000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639731628000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 640995660000000000L) {
               if (ticks < 640052172000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640209276000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640209312000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640366668000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640523772000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640523808000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640681164000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640838268000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640838304000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
           }
           if (ticks < 642102300000000000L) {
               if (ticks < 641152764000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641152800000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641310156000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641467260000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641467296000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641624652000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641787804000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641787840000000000L) {
                  return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641945196000000000L) {
                  return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
               }
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           // The tail tests the remaining boundaries one at a time. 642102336000000000 ends the
           // repeated hour that started at the previous outer bound 642102300000000000; both are
           // 642102012000000000 plus 8 and plus 9 hours.
           if (ticks < 642102336000000000L) {
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 642259692000000000L) {
               return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
           }
           if (ticks < 642416796000000000L) {
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 642416832000000000L) {
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           if (ticks < 642574188000000000L) {
               return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
           }
           if (ticks < 642731292000000000L) {
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           // The last repeated hour, [642731292000000000, 642731328000000000), is the UTC boundary
           // 642731004000000000 plus 8 and plus 9 hours and, like the others, subtracts 9 hours.
           if (ticks < 642731328000000000L) {
               return new DateTime(ticks - 324000000000L, DateTimeKind.Utc);
           }
           // Every local tick from 642731328000000000 upward subtracts 8 hours; such inputs are
           // far above the offset, so no clamp is needed here, and a subtraction can never pass
           // DateTime.MaxValue.
           return new DateTime(ticks - 288000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Gets the start date/time of the next DST change.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
           // Local and Unspecified values are both read as this zone's wall clock, not the
           // machine's, and moved to UTC with LocalToUtc, so a repeated local hour starts the
           // search from its earlier instant and a skipped local time from the instant one hour
           // later on the wall clock.
           if (current.Kind != DateTimeKind.Utc) {
               // The cast is needed because UtcToLocal, LocalToUtc and this method are explicit
               // interface implementations and can only be called through ITimeConverter.
               current = ((ITimeConverter)this).LocalToUtc(current);
           }
           // The boundaries below are exactly those of UtcToLocal, and every branch returns its
           // own test value, so the result is the first boundary strictly greater than the input,
           // always marked Utc. Example: ticks equal to 623880324000000000 fail that test and
           // return 625535712000000000, while one tick less returns 623880324000000000 itself.
           long ticks = current.Ticks;
           if (ticks < 626638140000000000L) {
               if (ticks < 601026655480000000L) {
                  // The first change reported is where the offset goes from 25,652 to 25,200
                  // seconds; any offset change counts here, not only a switch between 8 and 9
                  // hours. Every input below 601026655480000000, including DateTime.MinValue, gets
                  // this value.
                  return new DateTime(601026655480000000L, DateTimeKind.Utc);
               }
               if (ticks < 623880324000000000L) {
                  return new DateTime(623880324000000000L, DateTimeKind.Utc);
               }
               if (ticks < 625535712000000000L) {
                  return new DateTime(625535712000000000L, DateTimeKind.Utc);
               }
               if (ticks < 625693788000000000L) {
                  // Example with local input: Unspecified 625694100000000000 lies in a repeated
                  // hour; LocalToUtc picks 625693776000000000, which is below 625693788000000000,
                  // so this branch returns a change 12,000,000,000 ticks (20 minutes) later. Read
                  // as the later instant, 625693812000000000, the same wall time would have
                  // returned 625851936000000000 instead.
                  return new DateTime(625693788000000000L, DateTimeKind.Utc);
               }
               if (ticks < 625851936000000000L) {
                  return new DateTime(625851936000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626009148000000000L) {
                  return new DateTime(626009148000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626166432000000000L) {
                  return new DateTime(626166432000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626323644000000000L) {
                  return new DateTime(626323644000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626480928000000000L) {
                  return new DateTime(626480928000000000L, DateTimeKind.Utc);
               }
               // A group's fall-through returns its outer bound, the boundary that closes the
               // group's final span.
               return new DateTime(626638140000000000L, DateTimeKind.Utc);
           }
           if (ticks < 628216668000000000L) {
               if (ticks < 626795424000000000L) {
                  return new DateTime(626795424000000000L, DateTimeKind.Utc);
               }
               if (ticks < 626952636000000000L) {
                  return new DateTime(626952636000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627109920000000000L) {
                  return new DateTime(627109920000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627267132000000000L) {
                  return new DateTime(627267132000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627424416000000000L) {
                  return new DateTime(627424416000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627581628000000000L) {
                  return new DateTime(627581628000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627738912000000000L) {
                  return new DateTime(627738912000000000L, DateTimeKind.Utc);
               }
               if (ticks < 627902172000000000L) {
                  return new DateTime(627902172000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628059456000000000L) {
                  return new DateTime(628059456000000000L, DateTimeKind.Utc);
               }
               return new DateTime(628216668000000000L, DateTimeKind.Utc);
           }
           if (ticks < 629795196000000000L) {
               if (ticks < 628373952000000000L) {
                  return new DateTime(628373952000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628531164000000000L) {
                  return new DateTime(628531164000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628688448000000000L) {
                  return new DateTime(628688448000000000L, DateTimeKind.Utc);
               }
               if (ticks < 628845660000000000L) {
                  return new DateTime(628845660000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629002944000000000L) {
                  return new DateTime(629002944000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629160156000000000L) {
                  return new DateTime(629160156000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629317440000000000L) {
                  return new DateTime(629317440000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629474652000000000L) {
                  return new DateTime(629474652000000000L, DateTimeKind.Utc);
               }
               if (ticks < 629637984000000000L) {
                  return new DateTime(629637984000000000L, DateTimeKind.Utc);
               }
               return new DateTime(629795196000000000L, DateTimeKind.Utc);
           }
           if (ticks < 632001924000000000L) {
               if (ticks < 629952480000000000L) {
                  return new DateTime(629952480000000000L, DateTimeKind.Utc);
               }
               if (ticks < 630109692000000000L) {
                  return new DateTime(630109692000000000L, DateTimeKind.Utc);
               }
               if (ticks < 630266976000000000L) {
                  return new DateTime(630266976000000000L, DateTimeKind.Utc);
               }
               if (ticks < 630424188000000000L) {
                  return new DateTime(630424188000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631239912000000000L) {
                  return new DateTime(631239912000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631372932000000000L) {
                  return new DateTime(631372932000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631530216000000000L) {
                  return new DateTime(631530216000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631687428000000000L) {
                  return new DateTime(631687428000000000L, DateTimeKind.Utc);
               }
               if (ticks < 631844712000000000L) {
                  return new DateTime(631844712000000000L, DateTimeKind.Utc);
               }
               return new DateTime(632001924000000000L, DateTimeKind.Utc);
           }
           if (ticks < 636102396000000000L) {
               if (ticks < 632159208000000000L) {
                  return new DateTime(632159208000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632316420000000000L) {
                  return new DateTime(632316420000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632473704000000000L) {
                  return new DateTime(632473704000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632630916000000000L) {
                  return new DateTime(632630916000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632788200000000000L) {
                  return new DateTime(632788200000000000L, DateTimeKind.Utc);
               }
               if (ticks < 632951460000000000L) {
                  return new DateTime(632951460000000000L, DateTimeKind.Utc);
               }
               // For ticks anywhere in the long 8-hour stretch starting at 632951460000000000, the
               // next change is 635630760000000000, up to about 3,101 days ahead.
               if (ticks < 635630760000000000L) {
                  return new DateTime(635630760000000000L, DateTimeKind.Utc);
               }
               if (ticks < 635787900000000000L) {
                  return new DateTime(635787900000000000L, DateTimeKind.Utc);
               }
               if (ticks < 635945256000000000L) {
                  return new DateTime(635945256000000000L, DateTimeKind.Utc);
               }
               return new DateTime(636102396000000000L, DateTimeKind.Utc);
           }
           if (ticks < 637680924000000000L) {
               if (ticks < 636259752000000000L) {
                  return new DateTime(636259752000000000L, DateTimeKind.Utc);
               }
               if (ticks < 636422940000000000L) {
                  return new DateTime(636422940000000000L, DateTimeKind.Utc);
               }
               if (ticks < 636580296000000000L) {
                  return new DateTime(636580296000000000L, DateTimeKind.Utc);
               }
               if (ticks < 636737436000000000L) {
                  return new DateTime(636737436000000000L, DateTimeKind.Utc);
               }
               if (ticks < 636894792000000000L) {
                  return new DateTime(636894792000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637051932000000000L) {
                  return new DateTime(637051932000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637209288000000000L) {
                  return new DateTime(637209288000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637366428000000000L) {
                  return new DateTime(637366428000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637523784000000000L) {
                  return new DateTime(637523784000000000L, DateTimeKind.Utc);
               }
               return new DateTime(637680924000000000L, DateTimeKind.Utc);
           }
           if (ticks < 639259452000000000L) {
               if (ticks < 637838280000000000L) {
                  return new DateTime(637838280000000000L, DateTimeKind.Utc);
               }
               if (ticks < 637995420000000000L) {
                  return new DateTime(637995420000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638152776000000000L) {
                  return new DateTime(638152776000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638315964000000000L) {
                  return new DateTime(638315964000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638473320000000000L) {
                  return new DateTime(638473320000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638630460000000000L) {
                  return new DateTime(638630460000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638787816000000000L) {
                  return new DateTime(638787816000000000L, DateTimeKind.Utc);
               }
               if (ticks < 638944956000000000L) {
                  return new DateTime(638944956000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639102312000000000L) {
                  return new DateTime(639102312000000000L, DateTimeKind.Utc);
               }
               return new DateTime(639259452000000000L, DateTimeKind.Utc);
           }
           if (ticks < 640837980000000000L) {
               if (ticks < 639416808000000000L) {
                  return new DateTime(639416808000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639573948000000000L) {
                  return new DateTime(639573948000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639731304000000000L) {
                  return new DateTime(639731304000000000L, DateTimeKind.Utc);
               }
               if (ticks < 639894492000000000L) {
                  return new DateTime(639894492000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640051848000000000L) {
                  return new DateTime(640051848000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640208988000000000L) {
                  return new DateTime(640208988000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640366344000000000L) {
                  return new DateTime(640366344000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640523484000000000L) {
                  return new DateTime(640523484000000000L, DateTimeKind.Utc);
               }
               if (ticks < 640680840000000000L) {
                  return new DateTime(640680840000000000L, DateTimeKind.Utc);
               }
               return new DateTime(640837980000000000L, DateTimeKind.Utc);
           }
           if (ticks < 642416508000000000L) {
               if (ticks < 640995336000000000L) {
                  return new DateTime(640995336000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641152476000000000L) {
                  return new DateTime(641152476000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641309832000000000L) {
                  return new DateTime(641309832000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641466972000000000L) {
                  return new DateTime(641466972000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641624328000000000L) {
                  return new DateTime(641624328000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641787516000000000L) {
                  return new DateTime(641787516000000000L, DateTimeKind.Utc);
               }
               if (ticks < 641944872000000000L) {
                  return new DateTime(641944872000000000L, DateTimeKind.Utc);
               }
               if (ticks < 642102012000000000L) {
                  return new DateTime(642102012000000000L, DateTimeKind.Utc);
               }
               if (ticks < 642259368000000000L) {
                  return new DateTime(642259368000000000L, DateTimeKind.Utc);
               }
               return new DateTime(642416508000000000L, DateTimeKind.Utc);
           }
           // After the last full group the two remaining boundaries are tested one at a time, each
           // returning itself.
           if (ticks < 642573864000000000L) {
               return new DateTime(642573864000000000L, DateTimeKind.Utc);
           }
           if (ticks < 642731004000000000L) {
               return new DateTime(642731004000000000L, DateTimeKind.Utc);
           }
           // Every input at or after 642731004000000000 gets the same instant, 642814848000000000,
           // which is the last UTC threshold (6216796800) scaled to ticks; UtcToLocal has no
           // boundary there because it keeps 8 hours on either side of it.
           return new DateTime(642814848000000000L, DateTimeKind.Utc);
        }

        /// <summary>
        /// Returns an enumerable of UTC ticks and <see cref="TimeZoneOffset"/> mappings to represent UTC
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
            // The unlocked null check lets every call after the first return the cached list
            // without taking the lock.
            if (_utcThresholds == null) {
                // Each cache has its own lock object, so building this list never waits on the
                // local list or on the info object.
                lock (_lockUtcObj) {
                    // Check again to make sure thresholds were not generated while lock was obtained
                    if (_utcThresholds == null) {
                        // Building happens inside the lock after a second null check, so
                        // concurrent first callers on one instance construct the list only once.
                        // InitializeUtcThresholds is static but the cache is an instance field, so
                        // every Converter141 instance builds and keeps its own copy.
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            // Every later call returns this same ReadOnlyCollection instance, which all callers
            // share.
            return _utcThresholds;
        }

        /// <summary>
        /// Returns an enumerable of UTC ticks and offset mappings to represent UTC thresholds
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
            // Builds the UTC threshold list in ascending order. Each entry pairs a count of
            // seconds with the single offset in force just before it: the seconds value times
            // 10,000,000, plus 580,646,880,000,000,000, equals the UtcToLocal boundary at which
            // that offset stops applying. Example: 2037977548 × 10,000,000 +
            // 580,646,880,000,000,000 = 601026655480000000, where the LMT offset ends. Entries
            // follow the UtcToLocal branches in order, so editing one means editing the other.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();

            // A new list is created for every entry instead of clearing and reusing one, so no two
            // thresholds are handed the same list instance.
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            // 25,652 seconds equals the 256,520,000,000 ticks that UtcToLocal adds below its first
            // boundary.
            offsets.Add(new TimeZoneOffset(25652, "LMT"));
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2037977548L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 25,200 seconds (7 hours); 4323344400 maps by the same rule to 623880324000000000,
            // where the 7-hour span of UtcToLocal ends.
            offsets.Add(new TimeZoneOffset(25200, "ULAT-7"));
            threshold = new TimeZoneThreshold(4323344400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // 28,800 seconds; 4488883200 maps to 625535712000000000, where the first 8-hour span
            // ends and 9 hours begin.
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4488883200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // First 32,400-second entry; 4504690800 maps to 625693788000000000. From here to the
            // end the entries alternate between 32400 and 28800 with these two abbreviations.
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4504690800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // Each ULAT-8 entry ends where a 9-hour span begins, and each ULAST-9 entry where 8
            // hours resume; neighbouring values are about half a year apart, for example
            // 4520505600 − 4504690800 = 15,814,800 seconds.
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4520505600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4536226800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4551955200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4567676400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4583404800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4599126000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4614854400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4630575600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4646304000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4662025200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4677753600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4693474800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4709203200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4725529200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4741257600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4756978800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4772707200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4788428400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4804156800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4819878000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4835606400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4851327600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4867056000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4882777200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            // 4899110400 − 4882777200 = 16,333,200 seconds, the 8-hour span of about 189 days seen
            // in UtcToLocal.
            threshold = new TimeZoneThreshold(4899110400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4914831600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4930560000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4946281200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4962009600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4977730800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            // 5059303200 − 4977730800 = 81,572,400 seconds: this 8-hour entry closes the stretch
            // of about 944 days that has no 9-hour period.
            threshold = new TimeZoneThreshold(5059303200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            // The following 9-hour entry ends 13,302,000 seconds (about 154 days) later, shorter
            // than the other 9-hour periods.
            threshold = new TimeZoneThreshold(5072605200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5088333600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5104054800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5119783200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5135504400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5151232800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5166954000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5182682400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5198403600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5214132000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5230458000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            // 5498388000 − 5230458000 = 267,930,000 seconds, the second long 8-hour stretch of
            // about 3,101 days.
            threshold = new TimeZoneThreshold(5498388000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5514102000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5529837600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5545551600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5561287200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5577606000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5593341600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5609055600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5624791200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5640505200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5656240800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5671954800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5687690400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5703404400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5719140000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5734854000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5750589600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5766908400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5782644000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5798358000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5814093600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5829807600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5845543200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5861257200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5876992800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5892706800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5908442400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5924761200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5940496800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5956210800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5971946400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5987660400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6003396000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6019110000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6034845600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6050559600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6066295200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6082009200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6097744800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6114063600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6129799200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6145513200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6161248800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6176962800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6192698400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6208412400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            // The last entry keeps 28800 after a 28800 entry, so UtcToLocal needs no boundary
            // here; scaled to ticks it is 642814848000000000, the fixed value GetNextDSTChange
            // returns at the end of its ladder.
            threshold = new TimeZoneThreshold(6216796800L, offsets);
            thresholds.Add(threshold);

            // AsReadOnly wraps the list, and the list itself is never handed out elsewhere, so
            // callers cannot add or remove entries.
            return thresholds.AsReadOnly();
        }

        /// <summary>
        /// Returns an enumerable of "local" ticks and <see cref="TimeZoneOffset"/> mappings to represent local thresholds
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
            // Same double-checked caching as the UTC list, with a separate field and lock.
            if (_localThresholds == null) {
                lock (_lockLocalObj) {
                    // Check again to make sure thresholds were not generated while lock was obtained
                    if (_localThresholds == null) {
                        // Like the UTC list, the local list is built per instance, once, under
                        // this instance's local lock.
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            // Later calls return the cached ReadOnlyCollection without locking.
            return _localThresholds;
        }

        /// <summary>
        /// Returns an enumerable of "local" ticks and offset mappings to represent local thresholds
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
            // Builds the local-time counterpart of the UTC list. Each value is the matching UTC
            // threshold plus the offset that follows it, and under the same scaling (× 10,000,000
            // + 580,646,880,000,000,000) equals a LocalToUtc boundary. Example: 2038002748 ×
            // 10,000,000 + 580,646,880,000,000,000 = 601026907480000000, the first LocalToUtc
            // test. Each change from 9 to 8 hours yields two entries, so this list is longer than
            // the UTC one.
            List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25652, "LMT"));
            // 2038002748 = 2037977548 + 25,200: the LMT entry ends at the UTC threshold plus the
            // following 7-hour offset, not its own 25,652 seconds, so the 452 seconds read twice
            // at this change get no two-offset entry, unlike the hour-long overlaps below.
            ITimeZoneThreshold threshold = new TimeZoneThreshold(2038002748L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(25200, "ULAT-7"));
            // 4323373200 = 4323344400 + 28,800. Using the later, larger offset places the end of
            // the 7-hour entry after the skipped hour, so skipped local times belong to the entry
            // before the jump.
            threshold = new TimeZoneThreshold(4323373200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            // 4488915600 = 4488883200 + 32,400, the same rule at the jump from 8 to 9 hours.
            threshold = new TimeZoneThreshold(4488915600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            // 4504719600 = 4504690800 + 28,800: the 9-hour entry ends where the repeated hour
            // starts on the wall clock.
            threshold = new TimeZoneThreshold(4504719600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            // The repeated hour, [4504719600, 4504723200) in local seconds, gets its own entry
            // listing both offsets; 4504723200 = 4504690800 + 32,400. The 32400 offset comes
            // first, the same offset LocalToUtc applies to this hour.
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4504723200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            // 4520538000 = 4520505600 + 32,400: the 8-hour entry after an overlap ends at the next
            // jump plus 9 hours, as 4488915600 did.
            threshold = new TimeZoneThreshold(4520538000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            // The three-entry cycle repeats: 4536255600 and 4536259200 are 4536226800 plus 28,800
            // and plus 32,400.
            threshold = new TimeZoneThreshold(4536255600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4536259200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4551987600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4567705200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4567708800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4583437200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4599154800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4599158400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4614886800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4630604400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4630608000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4646336400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4662054000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4662057600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4677786000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4693503600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4693507200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4709235600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4725558000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4725561600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4741290000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4757007600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4757011200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4772739600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4788457200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4788460800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4804189200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4819906800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4819910400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4835638800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4851356400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4851360000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4867088400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4882806000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4882809600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4899142800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4914860400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4914864000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4930592400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4946310000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4946313600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4962042000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(4977759600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(4977763200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            // 5059335600 = 5059303200 + 32,400 ends the long 8-hour stretch; 5059335600 −
            // 4977763200 = 81,572,400 seconds, the same length as in the UTC list.
            threshold = new TimeZoneThreshold(5059335600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5072634000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5072637600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5088366000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5104083600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5104087200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5119815600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5135533200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5135536800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5151265200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5166982800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5166986400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5182714800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5198432400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5198436000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5214164400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5230486800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5230490400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            // 5498420400 = 5498388000 + 32,400 ends the second long 8-hour stretch; 5498420400 −
            // 5230490400 = 267,930,000 seconds, again matching the UTC list.
            threshold = new TimeZoneThreshold(5498420400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5514130800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5514134400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5529870000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5545580400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5545584000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5561319600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5577634800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5577638400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5593374000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5609084400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5609088000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5624823600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5640534000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5640537600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5656273200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5671983600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5671987200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5687722800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5703433200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5703436800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5719172400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5734882800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5734886400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5750622000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5766937200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5766940800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5782676400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5798386800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5798390400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5814126000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5829836400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5829840000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5845575600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5861286000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5861289600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5877025200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5892735600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5892739200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5908474800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5924790000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5924793600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5940529200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5956239600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5956243200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5971978800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(5987689200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(5987692800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6003428400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6019138800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6019142400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6034878000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6050588400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6050592000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6066327600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6082038000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6082041600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6097777200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6114092400L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6114096000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6129831600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6145542000L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6145545600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6161281200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6176991600L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6176995200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6192730800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            threshold = new TimeZoneThreshold(6208441200L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(32400, "ULAST-9"));
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            threshold = new TimeZoneThreshold(6208444800L, offsets);
            thresholds.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(28800, "ULAT-8"));
            // 6216825600 = 6216796800 + 28,800; since the offset stays 8 hours, LocalToUtc has no
            // boundary at this value.
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholds.Add(threshold);

            // Wrapped read-only for the same reason as the UTC list.
            return thresholds.AsReadOnly();
        }

        /// <summary>
        /// Returns an instance of <see cref="TimeZoneThresholdInfo"/> containing time zone threshold information for a specific provider.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
            get {
                // One TimeZoneThresholdInfo is created per converter instance on first access,
                // using the same unlocked check followed by a locked recheck as the two lists.
                if (_infoObj == null) {
                    lock (_lockInfoObj) {
                        // Check again to make sure object was not generated while lock was obtained
                        if (_infoObj == null) {
                            // The info object receives this converter instance in its constructor.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                // Every later access returns the same cached object.
                return _infoObj;
            }
        }

        /// <summary>
        /// Lock for the UTC cache; readonly, so the object that callers lock on can never be
        /// replaced.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call, then holds the built list for the lifetime
        /// of this instance.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Separate lock for the local cache, so the two lists can be built at the same time.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        /// <summary>
        /// Null until the first GetLocalThresholds call, then holds the built local list.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Lock guarding only the creation of the info object.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        /// <summary>
        /// Null until ThresholdInfo is first read.
        /// </summary>
        private TimeZoneThresholdInfo _infoObj;
    }
}
