/*
 * Converts times between UTC and one zone's local clock, and finds the next instant at which that
 * zone's UTC offset changes. UtcToLocal, LocalToUtc and GetNextDSTChange each compare the input's
 * tick count against hard-coded cut-offs in rising order and return on the first cut-off the input
 * is below. The outer tests pick a block of cut-offs and the inner tests walk that block. Two
 * lazily built, cached lists give the same history as threshold entries (seconds value plus
 * offsets) for callers of the threshold-provider interface. ThresholdInfo wraps this instance
 * once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
   /// <summary>
   /// Holds no per-instance zone data besides the three lazily filled caches, so one instance can
   /// serve every caller. The conversion methods need no locking because they only read constants.
   /// The public interface members are implemented explicitly, so callers must go through
   /// ITimeConverter or ITimeZoneThresholdInfoProvider to reach them.
   /// </summary>
   internal sealed class Converter102 : ITimeConverter, ITimeZoneThresholdInfoProvider
   {
      /// <summary>
      /// Cache for the UTC-keyed threshold list. It stays null until the first GetUtcThresholds
      /// call and is never reset afterwards.
      /// </summary>
      private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
      /// <summary>
      /// Cache for the local-keyed threshold list. It is filled on the first GetLocalThresholds
      /// call, in the same way as the UTC cache.
      /// </summary>
      private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
      /// <summary>
      /// Cache for the wrapper built by the ThresholdInfo getter. It holds a reference back to this
      /// instance through the constructor argument.
      /// </summary>
      private TimeZoneThresholdInfo _infoObj;
      /// <summary>
      /// Each cache has its own lock object, so building one list never blocks a thread that is
      /// building another.
      /// </summary>
      private readonly object _lockUtcObj = new object();
      private readonly object _lockLocalObj = new object();
      private readonly object _lockInfoObj = new object();
      /// <summary>
      /// Fixed identifier string returned by every instance. It has no link to the cut-off data
      /// below.
      /// </summary>
      public string TimeZoneId { get { return "102"; } }
      /// <summary>
      /// IANA-style zone name, returned as a constant.
      /// </summary>
      public string TimeZoneName { get { return "Asia/Almaty"; } }
      /// <summary>
      /// Adds the offset in force at the given instant to its ticks. The input's Kind is not
      /// checked: its ticks are read as UTC whatever the Kind. The result has Kind Unspecified.
      /// Each offset is seconds times 10,000,000 ticks, so 216000000000 is 21600 s (6 h) and
      /// 252000000000 is 25200 s (7 h). Worked case: ticks 625000000000000000 passes the outer
      /// test, fails the inner tests up to 625063140000000000, and gets +7 h, giving
      /// 625000252000000000.
      /// </summary>
      DateTime ITimeConverter.UtcToLocal(DateTime utc)
      {
         // Only the raw tick count is compared from here on. Two inputs with equal ticks and
         // different Kinds give the same result.
         long ticks = utc.Ticks;
         // Outer split: values below this cut-off are resolved in the first block of ten cut-offs.
         // Larger values fall to the later blocks, so each input does at most one outer test per
         // block passed plus the inner tests of one block.
         if (ticks < 626009328000000000L)
         {
            // Before the first cut-off the offset is 18468 s (184680000000 ticks, 5 h 7 min 48 s).
            // This matches the LMT entry with the same seconds value in both threshold lists.
            if (ticks < 606944263320000000L)
            {
               return new DateTime(ticks + 184680000000L, DateTimeKind.Unspecified);
            }
            // Next span uses 5 h (18000 s). The threshold lists pair this span with the ALMT-5
            // entry.
            if (ticks < 608880492000000000L)
            {
               return new DateTime(ticks + 180000000000L, DateTimeKind.Unspecified);
            }
            // From here the offset alternates between 6 h and 7 h. Each cut-off ends one span, and
            // the order of these tests must stay rising, because the first cut-off the input is
            // below decides the offset.
            if (ticks < 624905064000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            // 7 h span. It ends at 625063140000000000, where the offset goes back to 6 h.
            // GetNextDSTChange returns this same value for inputs in the preceding span.
            if (ticks < 625063140000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 625220424000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 625378500000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 625535784000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 625693860000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 625852008000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            // Reached only for ticks at or above the last inner cut-off and below the outer
            // cut-off 626009328000000000, so this is the last 7 h span of the first block.
            return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
         }
         // Second block: ten more cut-offs, again alternating 6 h and 7 h. The outer bound here
         // equals the last cut-off of the block.
         if (ticks < 627581808000000000L)
         {
            if (ticks < 626166576000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 626323824000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 626481072000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 626638320000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 626795568000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 626952816000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 627110064000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 627267312000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 627424560000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            // Same fall-through pattern: values at or above 627424560000000000 and below
            // 627581808000000000 get 7 h.
            return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
         }
         // Third block. It contains three cut-offs in a row (627982632000000000,
         // 628297992000000000, 628373988000000000) that each have 6 h on both sides.
         if (ticks < 629160336000000000L)
         {
            if (ticks < 627739056000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 627902352000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            // This cut-off and the next one keep 6 h on both sides. The tests still split the
            // range, so the threshold lists can show separate entries at these points. The result
            // is the same whichever branch is taken.
            if (ticks < 627982632000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 628297992000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 628373988000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            // Back to alternating 7 h and 6 h spans after the three unchanged cut-offs.
            if (ticks < 628531200000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 628688592000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 628845840000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 629003088000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
         }
         // Fourth block. Its spans follow the same 6 h/7 h alternation, with cut-offs at uneven
         // spacing.
         if (ticks < 630769104000000000L)
         {
            if (ticks < 629317584000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 629474832000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 629638128000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 629819568000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 629952624000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 630134064000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 630267120000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 630448560000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 630581616000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
         }
         // Fifth and last block of cut-offs.
         if (ticks < 632347632000000000L)
         {
            if (ticks < 630896112000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 631083600000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 631210608000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 631398096000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 631531152000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 631712592000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 631845648000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 632027088000000000L)
            {
               return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
            }
            if (ticks < 632160144000000000L)
            {
               return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
            }
            // 7 h span up to 632347632000000000. This is the last span with a 7 h offset.
            return new DateTime(ticks + 252000000000L, DateTimeKind.Unspecified);
         }
         // Every UTC tick at or after 632347632000000000 gets 6 h, with no further cut-off. An
         // input within 6 h of DateTime.MaxValue makes the DateTime constructor throw
         // ArgumentOutOfRangeException, since the sum exceeds the largest tick value.
         return new DateTime(ticks + 216000000000L, DateTimeKind.Unspecified);
      }
      /// <summary>
      /// Subtracts the offset that applies to a local wall-clock reading and returns Kind Utc. Each
      /// local cut-off is a UTC cut-off from UtcToLocal plus the offset that starts there. For
      /// example, 624905316000000000 = 624905064000000000 + 252000000000. Skipped local times
      /// (forward change) are shifted with the earlier offset. Repeated local times (backward
      /// change) also resolve to the earlier offset, through a duplicated 7 h branch one hour wide.
      /// </summary>
      DateTime ITimeConverter.LocalToUtc(DateTime local)
      {
         // The Kind of the input is ignored. The ticks are always read as local wall-clock time.
         long ticks = local.Ticks;
         // Outer split for the first block. The local cut-offs are grouped differently from
         // UtcToLocal because each backward change adds one extra one-hour test.
         if (ticks < 625694076000000000L)
         {
            // Local 606944443320000000 = UTC cut-off 606944263320000000 + 18000 s. Readings below
            // it use the 18468 s LMT offset.
            if (ticks < 606944443320000000L)
            {
               // Math.Max keeps the result at tick 0 or above. Without it, a local value under
               // 184680000000 ticks would produce negative ticks and the DateTime constructor
               // would throw. For example, local tick 100 gives 0 rather than an exception.
               return new DateTime(Math.Max(ticks - 184680000000L, 0L), DateTimeKind.Utc);
            }
            // 608880708000000000 = UTC change 608880492000000000 + 6 h. Local readings in the
            // skipped hour between +5 h and +6 h of that UTC change still take the 5 h offset
            // here.
            if (ticks < 608880708000000000L)
            {
               return new DateTime(ticks - 180000000000L, DateTimeKind.Utc);
            }
            // Forward change into 7 h. Local readings in the hour that never appears on the clock
            // are mapped with 6 h. For example, local 624905300000000000 becomes UTC
            // 624905084000000000, which UtcToLocal turns back into 624905336000000000, not the
            // input.
            if (ticks < 624905316000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // 625063356000000000 = UTC change 625063140000000000 + 6 h. Here the local clock
            // starts repeating an hour after the backward change, so readings below this value are
            // unambiguous 7 h times.
            if (ticks < 625063356000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            // The repeated hour: local values from 625063356000000000 up to 625063392000000000
            // (36000000000 ticks = 3600 s) also subtract 7 h. The earlier offset is chosen. For
            // example, local 625063370000000000 gives UTC 625063118000000000, which is before the
            // change at 625063140000000000.
            if (ticks < 625063392000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            // After the repeated hour ends, readings up to the next forward change (UTC
            // 625220424000000000 + 7 h) use 6 h.
            if (ticks < 625220676000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625378716000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            // Repeated hour of the next backward change. It has the same 3600 s width and is
            // resolved to 7 h, as above.
            if (ticks < 625378752000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625536036000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // Local readings past the block's last 6 h span, up to the outer cut-off, use 7 h. The
            // block bound 625694076000000000 is the start of the next repeated hour.
            return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
         }
         // Second block. The first test closes the repeated hour that began at the previous outer
         // bound.
         if (ticks < 626638572000000000L)
         {
            // Still inside the repeated hour: 625694112000000000 − 625694076000000000 = 3600 s,
            // resolved with 7 h.
            if (ticks < 625694112000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625852260000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626009544000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            // Each repeated-hour test like this one is exactly 36000000000 ticks above the test
            // before it.
            if (ticks < 626009580000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626166828000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626324040000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626324076000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626481324000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
         }
         // Third block: three backward-change pairs, with 6 h spans between them.
         if (ticks < 627739308000000000L)
         {
            if (ticks < 626795820000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626953032000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626953068000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627110316000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627267528000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627267564000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627424812000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627582024000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            // Repeated hour ending at 627582060000000000. After it, local time stays on 6 h until
            // the outer bound 627739308000000000.
            if (ticks < 627582060000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
         }
         // Fourth block. It spans the stretch where the clock stays on 6 h across two cut-offs.
         if (ticks < 628846092000000000L)
         {
            if (ticks < 627902568000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            // Repeated hour after the backward change at UTC 627902352000000000.
            if (ticks < 627902604000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            // These three tests share 6 h. They mirror the three UtcToLocal cut-offs with 6 h on
            // both sides, so no local reading is skipped or repeated at them.
            if (ticks < 627982848000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628298208000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            // 628374240000000000 = UTC 628373988000000000 + 7 h: the skipped hour at this forward
            // change also takes 6 h.
            if (ticks < 628374240000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628531416000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628531452000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628688844000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
         }
         // Fifth block. From here the 7 h spans are longer, and the cut-offs follow the same
         // pattern.
         if (ticks < 629952876000000000L)
         {
            if (ticks < 629003340000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629160552000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629160588000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629317836000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629475048000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629475084000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629638380000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629819784000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629819820000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
         }
         // Sixth block.
         if (ticks < 631083816000000000L)
         {
            if (ticks < 630134280000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630134316000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630267372000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630448776000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630448812000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630581868000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630769320000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630769356000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630896364000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
         }
         // Seventh block. It covers local readings up to 632027340000000000.
         if (ticks < 632027340000000000L)
         {
            if (ticks < 631083852000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 631210860000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 631398312000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 631398348000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 631531404000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            if (ticks < 631712808000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 631712844000000000L)
            {
               return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
            }
            if (ticks < 631845900000000000L)
            {
               return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
            }
            return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
         }
         // Last cut-offs, tested without an inner block: 632160396000000000 = UTC
         // 632160144000000000 + 7 h. Readings below it, including the skipped hour, use 6 h.
         if (ticks < 632160396000000000L)
         {
            return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
         }
         // 632347848000000000 = UTC 632347632000000000 + 6 h. Readings below it are unambiguous 7
         // h.
         if (ticks < 632347848000000000L)
         {
            return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
         }
         // Final repeated hour (3600 s), again resolved with 7 h.
         if (ticks < 632347884000000000L)
         {
            return new DateTime(ticks - 252000000000L, DateTimeKind.Utc);
         }
         // Every later local reading uses 6 h, with no further cut-off. Because 6 h is subtracted,
         // values near DateTime.MaxValue stay in range.
         return new DateTime(ticks - 216000000000L, DateTimeKind.Utc);
      }
      /// <summary>
      /// Returns, as a Kind Utc value, the first cut-off strictly greater than the input's UTC
      /// ticks. An input exactly on a cut-off gets the following one: ticks 624905064000000000
      /// gives 625063140000000000. The cut-offs are those of UtcToLocal, minus the two where 6 h
      /// holds on both sides.
      /// </summary>
      DateTime ITimeConverter.GetNextDSTChange(DateTime current)
      {
         // Local and Unspecified inputs are first turned into UTC through LocalToUtc. A reading in
         // a repeated hour is therefore taken at its earlier offset, and one in a skipped hour is
         // taken with the offset before the change.
         if (current.Kind != DateTimeKind.Utc)
         {
            // The cast is needed because LocalToUtc is an explicit interface implementation and
            // cannot be called through this directly.
            current = ((ITimeConverter)this).LocalToUtc(current);
         }
         long ticks = current.Ticks;
         // Same outer split points as UtcToLocal for the first two blocks. The later blocks are
         // split differently because two cut-offs are left out.
         if (ticks < 626009328000000000L)
         {
            if (ticks < 606944263320000000L)
            {
               // Worked case: UTC ticks below the first cut-off return 606944263320000000, the end
               // of the 18468 s span.
               return new DateTime(606944263320000000L, DateTimeKind.Utc);
            }
            if (ticks < 608880492000000000L)
            {
               return new DateTime(608880492000000000L, DateTimeKind.Utc);
            }
            if (ticks < 624905064000000000L)
            {
               return new DateTime(624905064000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625063140000000000L)
            {
               return new DateTime(625063140000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625220424000000000L)
            {
               return new DateTime(625220424000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625378500000000000L)
            {
               return new DateTime(625378500000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625535784000000000L)
            {
               return new DateTime(625535784000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625693860000000000L)
            {
               return new DateTime(625693860000000000L, DateTimeKind.Utc);
            }
            if (ticks < 625852008000000000L)
            {
               return new DateTime(625852008000000000L, DateTimeKind.Utc);
            }
            // Inputs from 625852008000000000 up to the outer bound get the outer bound itself as
            // their next change.
            return new DateTime(626009328000000000L, DateTimeKind.Utc);
         }
         if (ticks < 627581808000000000L)
         {
            if (ticks < 626166576000000000L)
            {
               return new DateTime(626166576000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626323824000000000L)
            {
               return new DateTime(626323824000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626481072000000000L)
            {
               return new DateTime(626481072000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626638320000000000L)
            {
               return new DateTime(626638320000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626795568000000000L)
            {
               return new DateTime(626795568000000000L, DateTimeKind.Utc);
            }
            if (ticks < 626952816000000000L)
            {
               return new DateTime(626952816000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627110064000000000L)
            {
               return new DateTime(627110064000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627267312000000000L)
            {
               return new DateTime(627267312000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627424560000000000L)
            {
               return new DateTime(627424560000000000L, DateTimeKind.Utc);
            }
            return new DateTime(627581808000000000L, DateTimeKind.Utc);
         }
         // Third block. It is bounded at 629474832000000000 rather than at the UtcToLocal block
         // edge 629160336000000000.
         if (ticks < 629474832000000000L)
         {
            if (ticks < 627739056000000000L)
            {
               return new DateTime(627739056000000000L, DateTimeKind.Utc);
            }
            if (ticks < 627902352000000000L)
            {
               return new DateTime(627902352000000000L, DateTimeKind.Utc);
            }
            // After 627902352000000000 the next value returned is 628373988000000000. The
            // UtcToLocal cut-offs 627982632000000000 and 628297992000000000 are not returned,
            // because the offset is 6 h on both sides of them. An input between them also gets
            // 628373988000000000.
            if (ticks < 628373988000000000L)
            {
               return new DateTime(628373988000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628531200000000000L)
            {
               return new DateTime(628531200000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628688592000000000L)
            {
               return new DateTime(628688592000000000L, DateTimeKind.Utc);
            }
            if (ticks < 628845840000000000L)
            {
               return new DateTime(628845840000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629003088000000000L)
            {
               return new DateTime(629003088000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629160336000000000L)
            {
               return new DateTime(629160336000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629317584000000000L)
            {
               return new DateTime(629317584000000000L, DateTimeKind.Utc);
            }
            return new DateTime(629474832000000000L, DateTimeKind.Utc);
         }
         // Fourth block of change points.
         if (ticks < 631083600000000000L)
         {
            if (ticks < 629638128000000000L)
            {
               return new DateTime(629638128000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629819568000000000L)
            {
               return new DateTime(629819568000000000L, DateTimeKind.Utc);
            }
            if (ticks < 629952624000000000L)
            {
               return new DateTime(629952624000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630134064000000000L)
            {
               return new DateTime(630134064000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630267120000000000L)
            {
               return new DateTime(630267120000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630448560000000000L)
            {
               return new DateTime(630448560000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630581616000000000L)
            {
               return new DateTime(630581616000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630769104000000000L)
            {
               return new DateTime(630769104000000000L, DateTimeKind.Utc);
            }
            if (ticks < 630896112000000000L)
            {
               return new DateTime(630896112000000000L, DateTimeKind.Utc);
            }
            return new DateTime(631083600000000000L, DateTimeKind.Utc);
         }
         // Remaining change points, tested one by one in rising order.
         if (ticks < 631210608000000000L)
         {
            return new DateTime(631210608000000000L, DateTimeKind.Utc);
         }
         if (ticks < 631398096000000000L)
         {
            return new DateTime(631398096000000000L, DateTimeKind.Utc);
         }
         if (ticks < 631531152000000000L)
         {
            return new DateTime(631531152000000000L, DateTimeKind.Utc);
         }
         if (ticks < 631712592000000000L)
         {
            return new DateTime(631712592000000000L, DateTimeKind.Utc);
         }
         if (ticks < 631845648000000000L)
         {
            return new DateTime(631845648000000000L, DateTimeKind.Utc);
         }
         if (ticks < 632027088000000000L)
         {
            return new DateTime(632027088000000000L, DateTimeKind.Utc);
         }
         if (ticks < 632160144000000000L)
         {
            return new DateTime(632160144000000000L, DateTimeKind.Utc);
         }
         if (ticks < 632347632000000000L)
         {
            return new DateTime(632347632000000000L, DateTimeKind.Utc);
         }
         // Past the last real change, every input returns this one fixed value, which is far
         // beyond every other cut-off. No input after the last change reaches a value that
         // UtcToLocal treats as a change.
         return new DateTime(642814920000000000L, DateTimeKind.Utc);
      }
      /// <summary>
      /// Builds the UTC-keyed list on first use and returns the cached read-only list afterwards.
      /// The outer null test skips the lock once the list exists. The inner test inside the lock
      /// stops a second thread from building it again if both saw null. The thread that loses the
      /// race returns the list the winner built.
      /// </summary>
      IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
      {
         // Fast path: once the list exists, no lock is taken.
         if (_utcThresholds == null)
         {
            lock (_lockUtcObj)
            {
               // Rechecked under the lock, because another thread may have assigned the list
               // between the first test and entering the lock.
               if (_utcThresholds == null)
               {
                  _utcThresholds = InitializeUtcThresholds();
               }
            }
         }
         // Every caller after the first gets the same list instance.
         return _utcThresholds;
      }
      /// <summary>
      /// Lists each UTC cut-off as a seconds value paired with the offset in force just before it,
      /// in rising order. The gaps between seconds values equal the tick gaps in UtcToLocal divided
      /// by 10,000,000. For example, 2823361200 − 2629738332 = 193622868 s, and 608880492000000000
      /// − 606944263320000000 = 1936228680000000 ticks. Each entry has one offset because a UTC
      /// instant is never ambiguous.
      /// </summary>
      private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
      {
         List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
         // A fresh offsets list is created before each entry, so no two thresholds are handed the
         // same list instance.
         List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
         // 18468 s matches the 184680000000-tick offset that UtcToLocal applies before its first
         // cut-off.
         offsets.Add(new TimeZoneOffset(18468, "LMT"));
         ITimeZoneThreshold threshold = new TimeZoneThreshold(2629738332L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         // Offsets are given in seconds (18000 = 5 h). UtcToLocal uses the same amounts times
         // 10,000,000.
         offsets.Add(new TimeZoneOffset(18000, "ALMT-5"));
         threshold = new TimeZoneThreshold(2823361200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4425818400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         // ALMST-7 (25200 s) and ALMT-6 (21600 s) alternate from here, matching the 7 h and 6 h
         // spans in UtcToLocal.
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4441626000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4457354400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4473162000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4488890400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4504698000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4520512800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4536244800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4551969600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4567694400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4583419200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4599144000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4614868800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4630593600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4646318400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4662043200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4677768000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4693492800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4709217600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         // 4725547200 lines up with the UtcToLocal cut-off 627902352000000000, the end of a 7 h
         // span. 4725547200 − 4709217600 = 16329600 s, equal to that span's tick length divided by
         // 10,000,000.
         threshold = new TimeZoneThreshold(4725547200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         // This entry and the next two all carry ALMT-6. They line up with the three UtcToLocal
         // cut-offs that have 6 h on both sides.
         threshold = new TimeZoneThreshold(4733575200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4765111200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4772710800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         // Alternation resumes: 4788432000 lines up with 628531200000000000, which ends a 7 h
         // span.
         threshold = new TimeZoneThreshold(4788432000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4804171200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4819896000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4835620800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4851345600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4867070400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4882795200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4899124800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4917268800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4930574400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4948718400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4962024000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4980168000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4993473600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5012222400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5024923200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5043672000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5056372800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5075121600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5088427200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5106571200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5119876800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5138020800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5151326400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5170075200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         // Last entry that lines up with a cut-off where the offset changes, here the end of the
         // last 7 h span.
         threshold = new TimeZoneThreshold(5181732000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         // Closing entry at the same far point that GetNextDSTChange returns after the last
         // change. Its 6 h offset is the offset that UtcToLocal applies to every later instant.
         threshold = new TimeZoneThreshold(6216804000L, offsets);
         thresholds.Add(threshold);
         // Wrapping in ReadOnlyCollection keeps callers from adding or removing entries through
         // the returned list. No other reference to the inner list is kept.
         return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
      }
      /// <summary>
      /// Same double-checked lazy build as GetUtcThresholds, but it uses its own lock and cache, so
      /// the UTC and local lists can be built at the same time.
      /// </summary>
      IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
      {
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
      /// Lists local-clock cut-offs in rising order. Each value is the matching UTC value plus the
      /// offset that starts there. For example, 2629756332 − 2629738332 = 18000 (ALMT-5) and
      /// 4425843600 − 4425818400 = 25200 (ALMST-7). Where the clock goes back, an extra entry holds
      /// two offsets for the repeated hour. These entries line up with the duplicated 7 h branches
      /// in LocalToUtc.
      /// </summary>
      private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
      {
         List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
         List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(18468, "LMT"));
         // Local readings before this value use the LMT offset. It lines up with the first
         // LocalToUtc cut-off 606944443320000000.
         ITimeZoneThreshold threshold = new TimeZoneThreshold(2629756332L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(18000, "ALMT-5"));
         threshold = new TimeZoneThreshold(2823382800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         // Forward change into 7 h. Only one offset is listed here because the skipped hour has no
         // valid reading.
         threshold = new TimeZoneThreshold(4425843600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         // 4441647600 = UTC 4441626000 + 21600. Local readings before it are unambiguous ALMST-7.
         threshold = new TimeZoneThreshold(4441647600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         // The repeated hour: 4441651200 − 4441647600 = 3600 s. Both offsets are listed, ALMST-7
         // first. This order matches LocalToUtc, which resolves the hour with 7 h.
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4441651200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         // After the repeated hour the clock stays on ALMT-6 until the next forward change.
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4457379600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4473183600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         // Next backward change. The same two-entry pattern repeats: a one-offset entry, then a
         // two-offset entry 3600 s later.
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4473187200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4488915600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4504719600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4504723200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4520538000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4536266400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4536270000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4551994800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4567716000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4567719600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4583444400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4599165600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4599169200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4614894000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4630615200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4630618800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4646343600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4662064800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4662068400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4677793200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4693514400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4693518000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4709242800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         // 4725568800 = UTC 4725547200 + 21600: the end of the unambiguous 7 h readings before the
         // repeated hour.
         threshold = new TimeZoneThreshold(4725568800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4725572400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         // Three ALMT-6 entries in a row, each exactly 21600 s above its UTC counterpart. These
         // cut-offs have no skipped or repeated hour, so none of them is paired with a two-offset
         // entry.
         threshold = new TimeZoneThreshold(4733596800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4765132800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4772736000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         // Alternation with repeated-hour entries resumes here.
         threshold = new TimeZoneThreshold(4788453600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4788457200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4804196400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4819917600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4819921200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4835646000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4851367200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4851370800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4867095600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4882816800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4882820400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4899150000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4917290400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4917294000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4930599600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4948740000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4948743600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4962049200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(4980189600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4980193200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(4993498800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5012244000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5012247600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5024948400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5043693600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5043697200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5056398000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5075143200L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5075146800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5088452400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5106592800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5106596400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5119902000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5138042400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5138046000L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5151351600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         threshold = new TimeZoneThreshold(5170096800L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(25200, "ALMST-7"));
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         threshold = new TimeZoneThreshold(5170100400L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         // Last change on the local clock: 5181753600 = UTC 5181732000 + 21600.
         threshold = new TimeZoneThreshold(5181753600L, offsets);
         thresholds.Add(threshold);
         offsets = new List<ITimeZoneOffset>();
         offsets.Add(new TimeZoneOffset(21600, "ALMT-6"));
         // Closing local entry, 21600 s above the closing UTC entry. Readings after the last
         // change keep ALMT-6.
         threshold = new TimeZoneThreshold(6216825600L, offsets);
         thresholds.Add(threshold);
         // Returned read-only, like the UTC list. The offsets list inside each entry is whatever
         // TimeZoneThreshold was handed.
         return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
      }
      /// <summary>
      /// Lazily creates one TimeZoneThresholdInfo bound to this provider and returns the same
      /// object on every later read. It uses double-checked locking on its own lock, so concurrent
      /// first reads build it once.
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
                     // The provider passes itself in. Any later use of the threshold lists through
                     // the wrapper reaches the cached lists above.
                     _infoObj = new TimeZoneThresholdInfo(this);
                  }
               }
            }
            return _infoObj;
         }
      }
   }
}
