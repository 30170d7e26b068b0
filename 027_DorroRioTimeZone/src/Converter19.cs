/*
 * Converts instants between UTC and this zone's wall-clock time. Each conversion tests raw
 * DateTime ticks against hard-coded ascending bounds and then adds or subtracts a fixed number of
 * ticks. The same bounds are also published as two lists of threshold records measured in seconds.
 * UtcToLocal and LocalToUtc mirror each other: each UTC bound reappears in LocalToUtc shifted by
 * the offset in force after it, and where the offset drops it also appears shifted by the offset
 * before it. GetNextDSTChange sends any non-UTC input through LocalToUtc, then returns the next
 * bound from its own table, a table that leaves out 597909543080000000 and 624827448000000000. The
 * threshold lists and the info object are built on first request, each under its own lock, and
 * cached in instance fields.
 */
using DorroRio;
using System;
using System.Collections.Generic;

namespace DorroRio.TimeZone
{
  /// <summary>
  /// One sealed class carries both the conversions and the threshold lists. It declares no
  /// constructor, and its only state is three lazily filled caches and their lock objects. The
  /// second-based threshold values and the tick bounds of the conversion methods describe the same
  /// points: seconds equal ticks divided by 10,000,000 minus 58,064,688,000. For example,
  /// 2887912800 + 58,064,688,000 = 60,952,600,800, which matches the tick bound 609526008000000000.
  /// Nothing derives one table from another, so a moved bound must be edited by hand in UtcToLocal,
  /// LocalToUtc, GetNextDSTChange and both initializers.
  /// </summary>
  internal sealed class Converter19 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    /// <summary>
    /// Null until the first GetUtcThresholds call, then holds the UTC threshold list. It is
    /// assigned inside the lock on _lockUtcObj, and every later call returns this same read-only
    /// collection instead of running the initializer again.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

    /// <summary>
    /// Local-time counterpart of _utcThresholds, filled by GetLocalThresholds under _lockLocalObj.
    /// The two caches are independent: requesting one list never builds or locks the other.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

    /// <summary>
    /// Constant identifier. No method in this class reads it, so no conversion result depends on
    /// it.
    /// </summary>
    public string TimeZoneId { get { return "19";} }

    /// <summary>
    /// Constant zone name. The offsets below are hard-coded and never looked up by this name, so
    /// changing the string would not alter any conversion.
    /// </summary>
    public string TimeZoneName { get { return "Europe/Athens";} }

    /// <summary>
    /// Finds the UTC interval that holds the input and adds that interval's offset. The tests form
    /// a two-level search: an outer test picks a block of up to ten intervals, inner tests scan
    /// that block in ascending order, and the first test that holds decides the offset. The offsets
    /// are 56920000000 ticks (5692 s), 36000000000 (1 h), 72000000000 (2 h) or 108000000000 (3 h),
    /// one tick being 100 ns. The result carries DateTimeKind.Unspecified, which GetNextDSTChange
    /// reads as this zone's local time.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      // Only the ticks are read and the Kind of the input is ignored. A Local or Unspecified
      // argument is therefore shifted as though it were UTC, so a value that is already local time
      // gets the offset applied a second time.
      long ticks = utc.Ticks;
      // First outer block, ticks below 613231740000000000. Each outer bound is itself a bound: the
      // block's final return covers the interval just under it, and a value exactly equal to it
      // fails this test and is handled by the next block. A new bound has to go into the right
      // block in ascending order; otherwise an earlier test catches ticks that belong to a later
      // interval.
      if (ticks < 613231740000000000L)
      {
        // Every tick below 597909543080000000, down to DateTime.MinValue, gets +5692 s.
        // 56920000000 ticks is the TimeZoneOffset(5692, ...) value carried by the first entries of
        // both threshold lists.
        if (ticks < 597909543080000000L)
        {
          return new DateTime(ticks + 56920000000L, DateTimeKind.Unspecified);
        }
        // The bound 597909543080000000 does not change the offset, since both sides add
        // 56920000000. In the UTC threshold list it is 1726266308 s, where the label moves from
        // LMT to AMT while the seconds stay 5692. GetNextDSTChange never returns this point.
        if (ticks < 604494951680000000L)
        {
          return new DateTime(ticks + 56920000000L, DateTimeKind.Unspecified);
        }
        // From 604494951680000000 the offset is 2 h. The step from 5692 s to 7200 s is 1508 s,
        // which LocalToUtc sees as a run of local times that no UTC instant produces, from
        // 604495008600000000 to just under 604495023680000000.
        if (ticks < 609526008000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // First 3-hour interval, [609526008000000000, 609574356000000000). Worked example:
        // 609530000000000000 is not below 597909543080000000, 604494951680000000 or
        // 609526008000000000 but is below 609574356000000000, so the result is 609530108000000000.
        if (ticks < 609574356000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Back to 2 h until 612287352000000000. The drop at 609574356000000000 is where LocalToUtc
        // has to choose one of two instants for the local hour that occurs twice.
        if (ticks < 612287352000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // Second 3-hour interval, ending at 612307188000000000. The UTC threshold list records
        // this bound as 3166030800 s with the label EEST-3.
        if (ticks < 612307188000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Still 2 h, but the UTC threshold list labels this interval CEST rather than EET-2. Only
        // the seconds value enters this arithmetic, so both labels give identical results here.
        if (ticks < 612783396000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // One of only two 1-hour intervals in this method, [612783396000000000,
        // 612911196000000000); the other is this block's final return. They match the CET entries
        // with 3600 s in the threshold lists.
        if (ticks < 612911196000000000L)
        {
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        }
        // 2 h again between the two 1-hour intervals, for ticks in [612911196000000000,
        // 613073592000000000).
        if (ticks < 613073592000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // Reached by ticks in [613073592000000000, 613231740000000000), those that passed the
        // outer test but failed every inner one. From the outer bound onward, the next block
        // restores 2 h.
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // Second outer block, [613231740000000000, 624110436000000000). Worked example:
      // 615900000000000000 is not below 615832344000000000 but is below 615939444000000000, giving
      // 615900108000000000, three hours later.
      if (ticks < 624110436000000000L)
      {
        if (ticks < 615832344000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 615939444000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // The 2-hour interval from 615939444000000000 to 623020824000000000 holds no bound, so
        // every instant in it shifts by the same 72000000000 ticks.
        if (ticks < 623020824000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // From 623020824000000000 the offset alternates between 3 h and 2 h at each bound. The
        // drop at 623217816000000000 leaves a local hour that occurs twice, and LocalToUtc
        // resolves that hour to the earlier instant by subtracting 3 h.
        if (ticks < 623217816000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 623336256000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 623493504000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 623644704000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 623796768000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 623959200000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [623959200000000000, 624110436000000000), a 3-hour interval. The outer
        // bound 624110436000000000 opens the next block with 2 h.
        return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
      }
      // Third outer block, [624110436000000000, 625531716000000000). Besides 597909543080000000,
      // it holds the only bound in this method where the offset stays the same on both sides.
      if (ticks < 625531716000000000L)
      {
        if (ticks < 624273948000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 624430044000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 624589848000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 624745332000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // [624745332000000000, 624827448000000000) and the interval after it both add 2 h, so the
        // bound 624827448000000000 (4418056800 s) changes no result here. It matches the UTC
        // threshold list, where 4418056800 and 4425584400 both carry EET-2, and LocalToUtc has the
        // matching bound 624827520000000000.
        if (ticks < 624827448000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // 624902724000000000, which is 4425584400 s, ends the second 2-hour stretch; the 3-hour
        // offset resumes from there.
        if (ticks < 624902724000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 625059972000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 625217220000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 625374468000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [625374468000000000, 625531716000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Fourth outer block, [625531716000000000, 627110244000000000). A tick exactly equal to
      // 625531716000000000 fails the previous outer test, enters here and passes the first inner
      // test, so it gets +3 h. Because every comparison is strict, a value on a bound always takes
      // the offset of the interval that starts there.
      if (ticks < 627110244000000000L)
      {
        if (ticks < 625688964000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 625846212000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626009508000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626166756000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626324004000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626481252000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626638500000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626795748000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626952996000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [626952996000000000, 627110244000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Fifth outer block, [627110244000000000, 628688772000000000). The bound 627902532000000000
      // is 62,790,253,200 s of ticks; minus 58,064,688,000 that gives 4725565200, the EEST-3 entry
      // of the UTC list, which labels the 3-hour interval ending at this bound.
      if (ticks < 628688772000000000L)
      {
        if (ticks < 627267492000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 627424740000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 627581988000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 627739236000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 627902532000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 628059780000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 628217028000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 628374276000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 628531524000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [628531524000000000, 628688772000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Sixth outer block, [628688772000000000, 630267300000000000). The intervals do not have a
      // fixed length: [629638308000000000, 629819748000000000) spans 18,144,000 s while
      // [629317764000000000, 629475012000000000) spans 15,724,800 s. Each bound is therefore
      // written out literally and cannot be computed by stepping.
      if (ticks < 630267300000000000L)
      {
        if (ticks < 628846020000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629003268000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629160516000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629317764000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629475012000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629638308000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629819748000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629952804000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 630134244000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [630134244000000000, 630267300000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Seventh outer block, [630267300000000000, 631845828000000000). Worked example:
      // 630500000000000000 fails the sixth block's outer test, is not below 630448740000000000 and
      // is below 630581796000000000, giving 630500072000000000.
      if (ticks < 631845828000000000L)
      {
        if (ticks < 630448740000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 630581796000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 630769284000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 630896292000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 631083780000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 631210788000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 631398276000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 631531332000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 631712772000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [631712772000000000, 631845828000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Eighth outer block, [631845828000000000, 633424356000000000). Its bound 632347812000000000
      // is 5170093200 s in the UTC list, again the EEST-3 label of the 3-hour interval below it.
      if (ticks < 633424356000000000L)
      {
        if (ticks < 632027268000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632160324000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632347812000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632474820000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632662308000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632789316000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632976804000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 633103812000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 633291300000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [633291300000000000, 633424356000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Ninth outer block, [633424356000000000, 635002884000000000). The bound 633738852000000000
      // (5309197200 s) appears in the UTC list as EET-2, labelling the 2-hour interval that ends
      // there.
      if (ticks < 635002884000000000L)
      {
        if (ticks < 633605796000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 633738852000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 633920292000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634053348000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634240836000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634367844000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634555332000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634682340000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634869828000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [634869828000000000, 635002884000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Tenth outer block, [635002884000000000, 636575364000000000). Its first bound
      // 635184324000000000 is 5453744400 s, an EEST-3 entry that ends a 3-hour interval.
      if (ticks < 636575364000000000L)
      {
        if (ticks < 635184324000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635317380000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635498820000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635631876000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635813316000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635946372000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 636133860000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 636260868000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 636448356000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [636448356000000000, 636575364000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Eleventh outer block, [636575364000000000, 638153892000000000). The bound
      // 636895908000000000 is 5624902800 s, an EET-2 entry ending a 2-hour interval.
      if (ticks < 638153892000000000L)
      {
        if (ticks < 636762852000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 636895908000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637077348000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637210404000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637391844000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637524900000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637712388000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637839396000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 638026884000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [638026884000000000, 638153892000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Twelfth outer block, [638153892000000000, 639732420000000000). The bound
      // 638474436000000000 is 5782755600 s in the UTC list, labelled EET-2.
      if (ticks < 639732420000000000L)
      {
        if (ticks < 638341380000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 638474436000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 638655876000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 638788932000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 638970372000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 639103428000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 639284868000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 639417924000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 639605412000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [639605412000000000, 639732420000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Thirteenth outer block, [639732420000000000, 641310948000000000). The bound
      // 640046916000000000 is 5940003600 s, an EET-2 entry.
      if (ticks < 641310948000000000L)
      {
        if (ticks < 639919908000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640046916000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640234404000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640367460000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640548900000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640681956000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640863396000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640996452000000000L)
        {
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 641183940000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
        }
        // Fallthrough for [641183940000000000, 641310948000000000), 2 h.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Tail reached only when every outer test failed, that is, for ticks from 641310948000000000
      // on; its tests are not nested. The first bound, 641498436000000000, is 6085155600 s, the
      // EEST-3 entry ending the first 3-hour interval of this stretch.
      if (ticks < 641498436000000000L)
      {
        return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 641625444000000000L)
      {
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 641812932000000000L)
      {
        return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 641939940000000000L)
      {
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 642127428000000000L)
      {
        return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 642260484000000000L)
      {
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 642441924000000000L)
      {
        return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 642574980000000000L)
      {
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 642756420000000000L)
      {
        return new DateTime(ticks + 108000000000L, DateTimeKind.Unspecified);
      }
      // Every tick from 642756420000000000 (6210954000 s) up to DateTime.MaxValue gets 2 h,
      // including ticks past 642815064000000000, the last UTC threshold. For an input within
      // 72000000000 ticks of DateTime.MaxValue, the sum exceeds the largest valid tick count and
      // the DateTime constructor throws ArgumentOutOfRangeException.
      return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
    }

    /// <summary>
    /// Inverse of UtcToLocal: locates the local interval, subtracts its offset and returns
    /// DateTimeKind.Utc. Local bounds are UTC bounds plus offsets. At a rise it is the bound plus
    /// the new offset (609526008000000000 + 108000000000 = 609526116000000000). At a drop there are
    /// two bounds, the new and the old offset added to 609574356000000000, and they bracket the
    /// local hour that occurs twice. The input's Kind is not checked. Tests nest three deep here,
    /// with block edges different from UtcToLocal's.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      // A result below zero ticks is clamped to DateTime.MinValue.
      long ticks = local.Ticks;
      // Top split at 631531440000000000, which is 5088456000 s, an EET-2 entry in the local list.
      // Smaller ticks go through the blocks under this branch; larger ones go through the second
      // top branch and the final tail.
      if (ticks < 631531440000000000L)
      {
        // First block, ending at 612783468000000000 = 612783396000000000 + 72000000000, the end of
        // the repeated hour left when the offset drops from 2 h to 1 h.
        if (ticks < 612783468000000000L)
        {
          // The bound is 597909543080000000 + 56920000000. Only ticks below it can go negative
          // when 5692 s is removed; every later branch starts at or above this value and subtracts
          // at most 108000000000, so the Math.Max is needed only here.
          if (ticks < 597909600000000000L)
          {
            return new DateTime(Math.Max(ticks - 56920000000L, 0L), DateTimeKind.Utc);
          }
          // Local times in [604495008600000000, 604495023680000000) form the 1508-second gap that
          // UtcToLocal never outputs. They still convert here with the old 5692 s offset and land
          // at or after the UTC bound 604494951680000000.
          if (ticks < 604495023680000000L)
          {
            return new DateTime(ticks - 56920000000L, DateTimeKind.Utc);
          }
          // Spring-forward gap: local ticks from 609526080000000000 up to just under
          // 609526116000000000 still use the old 2 h. Worked example: 609526090000000000 −
          // 72000000000 = 609526018000000000. That lies past the UTC bound 609526008000000000, so
          // UtcToLocal turns it into 609526126000000000, one hour later than the input.
          if (ticks < 609526116000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // The tests at 609574428000000000 and 609574464000000000 bracket the hour repeated after
          // the 3-to-2 drop. Both subtract 3 h, so a local time inside that hour resolves to the
          // earlier instant. Worked example: 609574440000000000 − 108000000000 =
          // 609574332000000000, and UtcToLocal maps that back to 609574440000000000.
          if (ticks < 609574428000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // Same result as the test before it. The two bounds correspond to the local threshold
          // entries 2892754800, with EEST-3 alone, and 2892758400, with both EEST-3 and EET-2;
          // merging the tests would change no result.
          if (ticks < 609574464000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // 2 h until 612287460000000000 = 612287352000000000 + 108000000000. The gap before the
          // next 3-hour interval is therefore included here and converts with 2 h.
          if (ticks < 612287460000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Repeated hour after the drop at 612307188000000000: the bounds 612307260000000000 and
          // 612307296000000000 are that instant plus 2 h and plus 3 h, and both tests subtract 3
          // h.
          if (ticks < 612307260000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 612307296000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // Covers [612307296000000000, 612783468000000000) with 2 h. The drop from 2 h to 1 h at
          // 612783396000000000 starts its repeated hour at 612783432000000000, which is 3213655200
          // s in the local list. No test sits there, because both sides subtract 2 h, so this
          // fallthrough covers the plain interval and that hour together.
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Second block, [612783468000000000, 623217924000000000). Its upper bound is 4257104400 s,
        // the local entry that lists both EEST-3 and EET-2.
        if (ticks < 623217924000000000L)
        {
          // First of two 1-hour stretches. Local ticks below 612911268000000000, which is
          // 612911196000000000 + 72000000000, subtract 1 h; this includes the gap left when 1 h
          // becomes 2 h.
          if (ticks < 612911268000000000L)
          {
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          }
          // Repeated hour of the 2-to-1 drop at 613073592000000000. The bounds 613073628000000000
          // and 613073664000000000 are that instant plus 1 h and plus 2 h, and both tests subtract
          // 2 h. That is the CEST value listed first in the local entry 3242678400.
          if (ticks < 613073628000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 613073664000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Second 1-hour stretch, up to 613231812000000000 = 613231740000000000 + 72000000000.
          // Ticks just below that bound fall in the gap made when 1 h becomes 2 h and still
          // subtract 1 h.
          if (ticks < 613231812000000000L)
          {
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          }
          // 2 h up to 615832452000000000 = 615832344000000000 + 108000000000, which is the local
          // entry 3518557200 s.
          if (ticks < 615832452000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 615939444000000000: 615939516000000000 and 615939552000000000,
          // both subtracting 3 h.
          if (ticks < 615939516000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 615939552000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // Long 2-hour stretch up to 623020932000000000, the local form of the rise at
          // 623020824000000000.
          if (ticks < 623020932000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Fallthrough for [623020932000000000, 623217924000000000) with 3 h. The drop at
          // 623217816000000000 starts a repeated hour at 623217888000000000 (local entry
          // 4257100800), but it needs no test of its own because both sides subtract 3 h.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Third block, [623217924000000000, 624274056000000000). The upper bound is
        // 624273948000000000 + 108000000000, the local entry 4362717600.
        if (ticks < 624274056000000000L)
        {
          // After the repeated hour, 2 h until 623336364000000000 = 623336256000000000 +
          // 108000000000; the gap just below that bound also converts with 2 h.
          if (ticks < 623336364000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 623493576000000000 and 623493612000000000 bracket the repeated hour of the drop at
          // 623493504000000000; both subtract 3 h.
          if (ticks < 623493576000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 623493612000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 623644812000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Same pair pattern for the drop at 623796768000000000: 623796840000000000 and
          // 623796876000000000.
          if (ticks < 623796840000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 623796876000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 623959308000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 624110436000000000: 624110508000000000 and 624110544000000000.
          if (ticks < 624110508000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 624110544000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // 2 h for [624110544000000000, 624274056000000000), ending at the top of the gap left by
          // the rise at 624273948000000000.
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Fourth block, [624274056000000000, 625217328000000000). It contains the local bound
        // 624827520000000000, where the offset stays 2 h on both sides.
        if (ticks < 625217328000000000L)
        {
          // Pair for the drop at 624430044000000000: 624430116000000000 and 624430152000000000.
          if (ticks < 624430116000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 624430152000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 624589956000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 624745332000000000: 624745404000000000 and 624745440000000000.
          if (ticks < 624745404000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 624745440000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // 624827520000000000 is the UTC bound 624827448000000000 plus 2 h, which is local entry
          // 4418064000 s. Both sides subtract 2 h, so it changes no result.
          if (ticks < 624827520000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 624902832000000000 = 624902724000000000 + 108000000000, local entry 4425595200.
          // Everything below it back to 624827520000000000, gap included, subtracts 2 h.
          if (ticks < 624902832000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 625059972000000000: 625060044000000000 and 625060080000000000.
          if (ticks < 625060044000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625060080000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // 2 h for [625060080000000000, 625217328000000000), whose bound is 625217220000000000 +
          // 108000000000.
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Fifth block, [625217328000000000, 626324076000000000). Its upper bound is only the start
        // of a repeated hour. The end of that hour, 626324112000000000, is the first test of the
        // next block, so this pair is split across blocks.
        if (ticks < 626324076000000000L)
        {
          // Pair for the drop at 625374468000000000: 625374540000000000 and 625374576000000000.
          if (ticks < 625374540000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625374576000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625531824000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 625688964000000000: 625689036000000000 and 625689072000000000.
          if (ticks < 625689036000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625689072000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625846320000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 626009508000000000: 626009580000000000 and 626009616000000000.
          if (ticks < 626009580000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626009616000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626166864000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 3 h for [626166864000000000, 626324076000000000). Ticks at or above the upper bound
          // continue into the next block, where the split pair keeps the 3-hour result up to
          // 626324112000000000.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Sixth block, [626324076000000000, 627267600000000000).
        if (ticks < 627267600000000000L)
        {
          // Second half of the split pair. Local times from 626324076000000000 up to
          // 626324112000000000 are the repeated hour of the drop at 626324004000000000 and
          // subtract 3 h.
          if (ticks < 626324112000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626481360000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 626638500000000000: 626638572000000000 and 626638608000000000.
          if (ticks < 626638572000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626638608000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626795856000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 626952996000000000: 626953068000000000 and 626953104000000000.
          if (ticks < 626953068000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626953104000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627110352000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 3 h for [627110352000000000, 627267600000000000). The repeated hour of the drop at
          // 627267492000000000 runs from 627267564000000000 to the outer bound; it has no test of
          // its own because both parts subtract 3 h.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Seventh block, [627267600000000000, 628374384000000000). The upper bound is the top of
        // the gap left by the rise at 628374276000000000.
        if (ticks < 628374384000000000L)
        {
          if (ticks < 627424848000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 627581988000000000: 627582060000000000 and 627582096000000000.
          if (ticks < 627582060000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627582096000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627739344000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 627902532000000000: 627902604000000000 and 627902640000000000.
          if (ticks < 627902604000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627902640000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628059888000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 628217028000000000: 628217100000000000 and 628217136000000000.
          if (ticks < 628217100000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628217136000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // 2 h for [628217136000000000, 628374384000000000).
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Eighth block, [628374384000000000, 629475084000000000). Like the fifth, it ends at the
        // start of a repeated hour whose end, 629475120000000000, opens the next block.
        if (ticks < 629475084000000000L)
        {
          // Pair for the drop at 628531524000000000: 628531596000000000 and 628531632000000000.
          if (ticks < 628531596000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628531632000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628688880000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 628846020000000000: 628846092000000000 and 628846128000000000.
          if (ticks < 628846092000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628846128000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629003376000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 629160516000000000: 629160588000000000 and 629160624000000000.
          if (ticks < 629160588000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629160624000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629317872000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 3 h for [629317872000000000, 629475084000000000); the next block's first test extends
          // the 3-hour result to 629475120000000000.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Ninth block, [629475084000000000, 630448848000000000).
        if (ticks < 630448848000000000L)
        {
          // Closes the repeated hour of the drop at 629475012000000000, which began at this
          // block's lower bound.
          if (ticks < 629475120000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629638416000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 629819748000000000: 629819820000000000 and 629819856000000000.
          if (ticks < 629819820000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629819856000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629952912000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // Pair for the drop at 630134244000000000: 630134316000000000 and 630134352000000000.
          if (ticks < 630134316000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 630134352000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 630267408000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 3 h for [630267408000000000, 630448848000000000). This range holds both the 3-hour
          // stretch and the repeated hour of the drop at 630448740000000000.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Tail of the first top branch, [630448848000000000, 631531440000000000), tested without a
        // further level of nesting.
        if (ticks < 630581904000000000L)
        {
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Pair for the drop at 630769284000000000: 630769356000000000 and 630769392000000000.
        if (ticks < 630769356000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 630769392000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 630896400000000000L)
        {
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Pair for the drop at 631083780000000000: 631083852000000000 and 631083888000000000.
        if (ticks < 631083852000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631083888000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631210896000000000L)
        {
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Pair for the drop at 631398276000000000: 631398348000000000 and 631398384000000000.
        if (ticks < 631398348000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631398384000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // 2 h for [631398384000000000, 631531440000000000). The top split value is the top of the
        // gap left by the rise at 631531332000000000.
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      // Second top branch, below 642127500000000000 (local entry 6148062000), which is the start
      // of a repeated hour. The end of that hour, 642127536000000000, is the first test after this
      // branch.
      if (ticks < 642127500000000000L)
      {
        // Block [631531440000000000, 632662380000000000). Its bound starts the repeated hour after
        // 632662308000000000, and the next block's first test finishes it.
        if (ticks < 632662380000000000L)
        {
          // Pair for the drop at 631712772000000000: 631712844000000000 and 631712880000000000.
          if (ticks < 631712844000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 631712880000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 631845936000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 632027340000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 632027376000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 632160432000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 632347884000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 632347920000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 632474928000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 3 h for [632474928000000000, 632662380000000000), where 632474928000000000 is the rise
          // at 632474820000000000 plus 3 h.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Block [632662380000000000, 633605904000000000). Its first test completes the split pair
        // begun in the block before.
        if (ticks < 633605904000000000L)
        {
          if (ticks < 632662416000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 632789424000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 632976876000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 632976912000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 633103920000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 633291372000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 633291408000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 633424464000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 3 h for [633424464000000000, 633605904000000000), which includes the repeated hour of
          // the drop at 633605796000000000.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Block [633605904000000000, 634682448000000000), ending at the top of the gap left by the
        // rise at 634682340000000000.
        if (ticks < 634682448000000000L)
        {
          if (ticks < 633738960000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 633920364000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 633920400000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 634053456000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 634240908000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 634240944000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 634367952000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 634555404000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 634555440000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // 2 h for [634555440000000000, 634682448000000000).
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block [634682448000000000, 635813388000000000), ending at the start of the repeated hour
        // of the drop at 635813316000000000.
        if (ticks < 635813388000000000L)
        {
          if (ticks < 634869900000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 634869936000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 635002992000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 635184396000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 635184432000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 635317488000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 635498892000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 635498928000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 635631984000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 3 h for [635631984000000000, 635813388000000000).
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Block [635813388000000000, 636762960000000000). Its first test completes the split pair
        // at 635813424000000000.
        if (ticks < 636762960000000000L)
        {
          if (ticks < 635813424000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 635946480000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 636133932000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 636133968000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 636260976000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 636448428000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 636448464000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 636575472000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 3 h for [636575472000000000, 636762960000000000), including the repeated hour that
          // ends at the block's upper bound.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Block [636762960000000000, 637839504000000000), ending at the top of a gap.
        if (ticks < 637839504000000000L)
        {
          if (ticks < 636896016000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 637077420000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 637077456000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 637210512000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 637391916000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 637391952000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 637525008000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 637712460000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 637712496000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // 2 h for [637712496000000000, 637839504000000000).
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block [637839504000000000, 638970444000000000), ending where a repeated hour starts.
        if (ticks < 638970444000000000L)
        {
          if (ticks < 638026956000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 638026992000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 638154000000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 638341452000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 638341488000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 638474544000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 638655948000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 638655984000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 638789040000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 3 h for [638789040000000000, 638970444000000000); the repeated hour after it is tested
          // in the next block.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Block [638970444000000000, 639920016000000000).
        if (ticks < 639920016000000000L)
        {
          if (ticks < 638970480000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 639103536000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 639284940000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 639284976000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 639418032000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 639605484000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 639605520000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 639732528000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          // 3 h for [639732528000000000, 639920016000000000), merged with the repeated hour of the
          // drop at 639919908000000000.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        // Block [639920016000000000, 640996560000000000).
        if (ticks < 640996560000000000L)
        {
          if (ticks < 640047024000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 640234476000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 640234512000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 640367568000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 640548972000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 640549008000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 640682064000000000L)
          {
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          }
          if (ticks < 640863468000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 640863504000000000L)
          {
            return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
          }
          // 2 h for [640863504000000000, 640996560000000000).
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Tail of the second top branch, [640996560000000000, 642127500000000000).
        if (ticks < 641184012000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641184048000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641311056000000000L)
        {
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641498508000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641498544000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641625552000000000L)
        {
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641813004000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641813040000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641940048000000000L)
        {
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // 3 h for [641940048000000000, 642127500000000000). The repeated hour after
        // 642127428000000000 starts at the upper bound and continues in the tests that follow.
        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
      }
      // End of the split pair: [642127500000000000, 642127536000000000) subtracts 3 h.
      if (ticks < 642127536000000000L)
      {
        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642260592000000000L)
      {
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642441996000000000L)
      {
        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642442032000000000L)
      {
        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642575088000000000L)
      {
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642756492000000000L)
      {
        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642756528000000000L)
      {
        return new DateTime(ticks - 108000000000L, DateTimeKind.Utc);
      }
      // From 642756528000000000, the end of the last repeated hour, up to DateTime.MaxValue, 2 h
      // is subtracted. Inputs this large cannot go below zero.
      return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
    }

    /// <summary>
    /// Returns the first bound in its own table that lies above the input, as a UTC DateTime. The
    /// table holds UtcToLocal's bounds without 597909543080000000 and 624827448000000000, where the
    /// offset does not change, plus a final constant. Because the comparisons are strict, an input
    /// exactly on a bound returns the following one. Worked example: UTC 630000000000000000 first
    /// satisfies the outer test at 630581796000000000, then inside that block first satisfies
    /// 630134244000000000, which is returned.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      // Any Kind except Utc, including the Unspecified values UtcToLocal returns, is read as this
      // zone's wall-clock time. DateTimeKind.Local values are not converted with the machine's
      // zone.
      if (current.Kind != DateTimeKind.Utc)
      {
        // This conversion resolves a repeated local hour to its earlier instant. Worked example:
        // Unspecified 609574440000000000 becomes 609574332000000000, and the search then returns
        // 609574356000000000, 24,000,000,000 ticks (40 minutes) later.
        current = ((ITimeConverter)this).LocalToUtc(current);
      }
      // From here the value is UTC, whether it arrived that way or came out of LocalToUtc.
      long ticks = current.Ticks;
      // Outer tests split the table into blocks of up to ten bounds. The block edges differ from
      // UtcToLocal's because two of its bounds are left out here.
      if (ticks < 615832344000000000L)
      {
        // Any input before 604494951680000000, including one before 597909543080000000, returns
        // 604494951680000000. The earlier UtcToLocal bound keeps the 5692 s offset on both sides
        // and is skipped.
        if (ticks < 604494951680000000L)
        {
          // Each return value equals the bound just tested, so the result is always a bound from
          // this table and never the shifted input.
          return new DateTime(604494951680000000L, DateTimeKind.Utc);
        }
        if (ticks < 609526008000000000L)
        {
          return new DateTime(609526008000000000L, DateTimeKind.Utc);
        }
        if (ticks < 609574356000000000L)
        {
          return new DateTime(609574356000000000L, DateTimeKind.Utc);
        }
        if (ticks < 612287352000000000L)
        {
          return new DateTime(612287352000000000L, DateTimeKind.Utc);
        }
        if (ticks < 612307188000000000L)
        {
          return new DateTime(612307188000000000L, DateTimeKind.Utc);
        }
        if (ticks < 612783396000000000L)
        {
          return new DateTime(612783396000000000L, DateTimeKind.Utc);
        }
        if (ticks < 612911196000000000L)
        {
          return new DateTime(612911196000000000L, DateTimeKind.Utc);
        }
        if (ticks < 613073592000000000L)
        {
          return new DateTime(613073592000000000L, DateTimeKind.Utc);
        }
        if (ticks < 613231740000000000L)
        {
          return new DateTime(613231740000000000L, DateTimeKind.Utc);
        }
        // Inputs in [613231740000000000, 615832344000000000) get 615832344000000000, which is also
        // this block's outer bound.
        return new DateTime(615832344000000000L, DateTimeKind.Utc);
      }
      // Worked example: 620000000000000000 fails the first outer test and passes
      // 624273948000000000. It is not below 615939444000000000 but is below 623020824000000000, so
      // that value is returned, the end of the long 2-hour interval.
      if (ticks < 624273948000000000L)
      {
        if (ticks < 615939444000000000L)
        {
          return new DateTime(615939444000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623020824000000000L)
        {
          return new DateTime(623020824000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623217816000000000L)
        {
          return new DateTime(623217816000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623336256000000000L)
        {
          return new DateTime(623336256000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623493504000000000L)
        {
          return new DateTime(623493504000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623644704000000000L)
        {
          return new DateTime(623644704000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623796768000000000L)
        {
          return new DateTime(623796768000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623959200000000000L)
        {
          return new DateTime(623959200000000000L, DateTimeKind.Utc);
        }
        if (ticks < 624110436000000000L)
        {
          return new DateTime(624110436000000000L, DateTimeKind.Utc);
        }
        return new DateTime(624273948000000000L, DateTimeKind.Utc);
      }
      // Block ending at 625846212000000000. From here on, each bound is the end of one UtcToLocal
      // interval.
      if (ticks < 625846212000000000L)
      {
        if (ticks < 624430044000000000L)
        {
          return new DateTime(624430044000000000L, DateTimeKind.Utc);
        }
        if (ticks < 624589848000000000L)
        {
          return new DateTime(624589848000000000L, DateTimeKind.Utc);
        }
        if (ticks < 624745332000000000L)
        {
          return new DateTime(624745332000000000L, DateTimeKind.Utc);
        }
        // Inputs in [624745332000000000, 624902724000000000) return 624902724000000000 directly,
        // passing over 624827448000000000, where UtcToLocal's offset stays 2 h.
        if (ticks < 624902724000000000L)
        {
          return new DateTime(624902724000000000L, DateTimeKind.Utc);
        }
        if (ticks < 625059972000000000L)
        {
          return new DateTime(625059972000000000L, DateTimeKind.Utc);
        }
        if (ticks < 625217220000000000L)
        {
          return new DateTime(625217220000000000L, DateTimeKind.Utc);
        }
        if (ticks < 625374468000000000L)
        {
          return new DateTime(625374468000000000L, DateTimeKind.Utc);
        }
        if (ticks < 625531716000000000L)
        {
          return new DateTime(625531716000000000L, DateTimeKind.Utc);
        }
        if (ticks < 625688964000000000L)
        {
          return new DateTime(625688964000000000L, DateTimeKind.Utc);
        }
        return new DateTime(625846212000000000L, DateTimeKind.Utc);
      }
      if (ticks < 627424740000000000L)
      {
        if (ticks < 626009508000000000L)
        {
          return new DateTime(626009508000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626166756000000000L)
        {
          return new DateTime(626166756000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626324004000000000L)
        {
          return new DateTime(626324004000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626481252000000000L)
        {
          return new DateTime(626481252000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626638500000000000L)
        {
          return new DateTime(626638500000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626795748000000000L)
        {
          return new DateTime(626795748000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626952996000000000L)
        {
          return new DateTime(626952996000000000L, DateTimeKind.Utc);
        }
        if (ticks < 627110244000000000L)
        {
          return new DateTime(627110244000000000L, DateTimeKind.Utc);
        }
        if (ticks < 627267492000000000L)
        {
          return new DateTime(627267492000000000L, DateTimeKind.Utc);
        }
        return new DateTime(627424740000000000L, DateTimeKind.Utc);
      }
      if (ticks < 629003268000000000L)
      {
        if (ticks < 627581988000000000L)
        {
          return new DateTime(627581988000000000L, DateTimeKind.Utc);
        }
        if (ticks < 627739236000000000L)
        {
          return new DateTime(627739236000000000L, DateTimeKind.Utc);
        }
        if (ticks < 627902532000000000L)
        {
          return new DateTime(627902532000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628059780000000000L)
        {
          return new DateTime(628059780000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628217028000000000L)
        {
          return new DateTime(628217028000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628374276000000000L)
        {
          return new DateTime(628374276000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628531524000000000L)
        {
          return new DateTime(628531524000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628688772000000000L)
        {
          return new DateTime(628688772000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628846020000000000L)
        {
          return new DateTime(628846020000000000L, DateTimeKind.Utc);
        }
        return new DateTime(629003268000000000L, DateTimeKind.Utc);
      }
      // Block holding the worked example: 630000000000000000 falls through the earlier inner tests
      // and stops at 630134244000000000.
      if (ticks < 630581796000000000L)
      {
        if (ticks < 629160516000000000L)
        {
          return new DateTime(629160516000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629317764000000000L)
        {
          return new DateTime(629317764000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629475012000000000L)
        {
          return new DateTime(629475012000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629638308000000000L)
        {
          return new DateTime(629638308000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629819748000000000L)
        {
          return new DateTime(629819748000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629952804000000000L)
        {
          return new DateTime(629952804000000000L, DateTimeKind.Utc);
        }
        if (ticks < 630134244000000000L)
        {
          return new DateTime(630134244000000000L, DateTimeKind.Utc);
        }
        if (ticks < 630267300000000000L)
        {
          return new DateTime(630267300000000000L, DateTimeKind.Utc);
        }
        if (ticks < 630448740000000000L)
        {
          return new DateTime(630448740000000000L, DateTimeKind.Utc);
        }
        return new DateTime(630581796000000000L, DateTimeKind.Utc);
      }
      if (ticks < 632160324000000000L)
      {
        if (ticks < 630769284000000000L)
        {
          return new DateTime(630769284000000000L, DateTimeKind.Utc);
        }
        if (ticks < 630896292000000000L)
        {
          return new DateTime(630896292000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631083780000000000L)
        {
          return new DateTime(631083780000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631210788000000000L)
        {
          return new DateTime(631210788000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631398276000000000L)
        {
          return new DateTime(631398276000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631531332000000000L)
        {
          return new DateTime(631531332000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631712772000000000L)
        {
          return new DateTime(631712772000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631845828000000000L)
        {
          return new DateTime(631845828000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632027268000000000L)
        {
          return new DateTime(632027268000000000L, DateTimeKind.Utc);
        }
        return new DateTime(632160324000000000L, DateTimeKind.Utc);
      }
      if (ticks < 633738852000000000L)
      {
        if (ticks < 632347812000000000L)
        {
          return new DateTime(632347812000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632474820000000000L)
        {
          return new DateTime(632474820000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632662308000000000L)
        {
          return new DateTime(632662308000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632789316000000000L)
        {
          return new DateTime(632789316000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632976804000000000L)
        {
          return new DateTime(632976804000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633103812000000000L)
        {
          return new DateTime(633103812000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633291300000000000L)
        {
          return new DateTime(633291300000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633424356000000000L)
        {
          return new DateTime(633424356000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633605796000000000L)
        {
          return new DateTime(633605796000000000L, DateTimeKind.Utc);
        }
        return new DateTime(633738852000000000L, DateTimeKind.Utc);
      }
      if (ticks < 635317380000000000L)
      {
        if (ticks < 633920292000000000L)
        {
          return new DateTime(633920292000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634053348000000000L)
        {
          return new DateTime(634053348000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634240836000000000L)
        {
          return new DateTime(634240836000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634367844000000000L)
        {
          return new DateTime(634367844000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634555332000000000L)
        {
          return new DateTime(634555332000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634682340000000000L)
        {
          return new DateTime(634682340000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634869828000000000L)
        {
          return new DateTime(634869828000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635002884000000000L)
        {
          return new DateTime(635002884000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635184324000000000L)
        {
          return new DateTime(635184324000000000L, DateTimeKind.Utc);
        }
        return new DateTime(635317380000000000L, DateTimeKind.Utc);
      }
      if (ticks < 636895908000000000L)
      {
        if (ticks < 635498820000000000L)
        {
          return new DateTime(635498820000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635631876000000000L)
        {
          return new DateTime(635631876000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635813316000000000L)
        {
          return new DateTime(635813316000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635946372000000000L)
        {
          return new DateTime(635946372000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636133860000000000L)
        {
          return new DateTime(636133860000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636260868000000000L)
        {
          return new DateTime(636260868000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636448356000000000L)
        {
          return new DateTime(636448356000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636575364000000000L)
        {
          return new DateTime(636575364000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636762852000000000L)
        {
          return new DateTime(636762852000000000L, DateTimeKind.Utc);
        }
        return new DateTime(636895908000000000L, DateTimeKind.Utc);
      }
      if (ticks < 638474436000000000L)
      {
        if (ticks < 637077348000000000L)
        {
          return new DateTime(637077348000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637210404000000000L)
        {
          return new DateTime(637210404000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637391844000000000L)
        {
          return new DateTime(637391844000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637524900000000000L)
        {
          return new DateTime(637524900000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637712388000000000L)
        {
          return new DateTime(637712388000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637839396000000000L)
        {
          return new DateTime(637839396000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638026884000000000L)
        {
          return new DateTime(638026884000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638153892000000000L)
        {
          return new DateTime(638153892000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638341380000000000L)
        {
          return new DateTime(638341380000000000L, DateTimeKind.Utc);
        }
        return new DateTime(638474436000000000L, DateTimeKind.Utc);
      }
      if (ticks < 640046916000000000L)
      {
        if (ticks < 638655876000000000L)
        {
          return new DateTime(638655876000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638788932000000000L)
        {
          return new DateTime(638788932000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638970372000000000L)
        {
          return new DateTime(638970372000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639103428000000000L)
        {
          return new DateTime(639103428000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639284868000000000L)
        {
          return new DateTime(639284868000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639417924000000000L)
        {
          return new DateTime(639417924000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639605412000000000L)
        {
          return new DateTime(639605412000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639732420000000000L)
        {
          return new DateTime(639732420000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639919908000000000L)
        {
          return new DateTime(639919908000000000L, DateTimeKind.Utc);
        }
        return new DateTime(640046916000000000L, DateTimeKind.Utc);
      }
      if (ticks < 641625444000000000L)
      {
        if (ticks < 640234404000000000L)
        {
          return new DateTime(640234404000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640367460000000000L)
        {
          return new DateTime(640367460000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640548900000000000L)
        {
          return new DateTime(640548900000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640681956000000000L)
        {
          return new DateTime(640681956000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640863396000000000L)
        {
          return new DateTime(640863396000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640996452000000000L)
        {
          return new DateTime(640996452000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641183940000000000L)
        {
          return new DateTime(641183940000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641310948000000000L)
        {
          return new DateTime(641310948000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641498436000000000L)
        {
          return new DateTime(641498436000000000L, DateTimeKind.Utc);
        }
        return new DateTime(641625444000000000L, DateTimeKind.Utc);
      }
      // Tail, reached from 641625444000000000 on; its bounds are tested one after another without
      // nesting.
      if (ticks < 641812932000000000L)
      {
        return new DateTime(641812932000000000L, DateTimeKind.Utc);
      }
      if (ticks < 641939940000000000L)
      {
        return new DateTime(641939940000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642127428000000000L)
      {
        return new DateTime(642127428000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642260484000000000L)
      {
        return new DateTime(642260484000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642441924000000000L)
      {
        return new DateTime(642441924000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642574980000000000L)
      {
        return new DateTime(642574980000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642756420000000000L)
      {
        return new DateTime(642756420000000000L, DateTimeKind.Utc);
      }
      // For every input at or past 642756420000000000, the method returns 642815064000000000, the
      // tick form of the last UTC threshold 6216818400 s. UtcToLocal adds 2 h on both sides of
      // that point.
      return new DateTime(642815064000000000L, DateTimeKind.Utc);
    }

    /// <summary>
    /// Returns the UTC threshold list, building it on the first call and reusing it after that. The
    /// outer null test lets calls after the first return without taking the lock.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      // Fast path read without the lock; this class sets the field only once, below.
      if (_utcThresholds == null)
      {
        // _lockUtcObj is set by its field initializer during construction, before any interface
        // method can run. The lock object therefore exists even though it is declared after this
        // method.
        lock (_lockUtcObj)
        {
          // Re-check under the lock. A thread that waited while another built the list finds the
          // field set and does not build a second copy.
          if (_utcThresholds == null)
          {
            // InitializeUtcThresholds is static and creates a new collection on each call, so this
            // assignment is the single point where the cache is filled.
            this._utcThresholds = InitializeUtcThresholds();
          }
        }
      }
      // Every caller after the first receives the same collection instance.
      return this._utcThresholds;
    }

    /// <summary>
    /// Guards only the UTC cache; the local list and the info object each have their own lock
    /// object.
    /// </summary>
    private readonly object _lockUtcObj = new object();

    /// <summary>
    /// Builds the UTC threshold list in ascending order. Each entry pairs a seconds value with the
    /// offset UtcToLocal applies just below the matching tick bound, so the offset describes the
    /// interval that ends at that value. Seconds convert to ticks as (seconds + 58,064,688,000) ×
    /// 10,000,000. For example, 1726266308 gives 597909543080000000, below which UtcToLocal adds
    /// 5692 s, the offset of the first entry.
    /// </summary>
    private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      // Collects the entries in order; it is wrapped read-only at the end.
      List<ITimeZoneThreshold> collection = new List<ITimeZoneThreshold>();
      // Each entry gets its own offsets list. In this UTC list each list receives a single offset,
      // whereas the local list uses two-offset entries for repeated hours.
      List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(5692, "LMT"));
      // First entry: 1726266308 s with 5692 s, the interval that ends at tick 597909543080000000.
      ITimeZoneThreshold threshold = new TimeZoneThreshold(1726266308L, offsets);
      collection.Add(threshold);
      // A fresh list for the next entry, so no two thresholds are handed the same list object.
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(5692, "AMT"));
      // 2384807168 is 604494951680000000 in ticks. This entry still holds 5692 s because it
      // describes the interval below that bound, even though UtcToLocal adds 2 h from there on.
      threshold = new TimeZoneThreshold(2384807168L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 2887912800 is 609526008000000000. UtcToLocal adds 2 h below it, matching 7200 here, and 3
      // h after it, matching the next entry.
      threshold = new TimeZoneThreshold(2887912800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      // 2892747600 is 609574356000000000, the end of the first 3-hour interval.
      threshold = new TimeZoneThreshold(2892747600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(3164047200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(3166030800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "CEST"));
      // 3213651600 is 612783396000000000. The offset is 7200 s with a CEST label, the same seconds
      // as the EET-2 entries.
      threshold = new TimeZoneThreshold(3213651600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(3600, "CET"));
      // 3226431600 is 612911196000000000, ending the first 1-hour interval with 3600 s.
      threshold = new TimeZoneThreshold(3226431600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "CEST"));
      threshold = new TimeZoneThreshold(3242671200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(3600, "CET"));
      threshold = new TimeZoneThreshold(3258486000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 3518546400 is 615832344000000000, ending the 2-hour stretch before the 3-hour interval up
      // to 3529256400.
      threshold = new TimeZoneThreshold(3518546400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(3529256400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 4237394400 is 623020824000000000, ending the long 2-hour interval with no bound inside it.
      threshold = new TimeZoneThreshold(4237394400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4257093600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4268937600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4284662400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4299782400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4314988800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4331232000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4346355600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4362706800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4378316400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4394296800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4409845200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 4418056800 is 624827448000000000, and the next entry, 4425584400, is 624902724000000000.
      // Both hold 7200 s, so the offset does not change at 4418056800, and GetNextDSTChange leaves
      // its tick form out.
      threshold = new TimeZoneThreshold(4418056800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // Second consecutive EET-2 entry; the 3-hour offset starts only after 4425584400.
      threshold = new TimeZoneThreshold(4425584400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4441309200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4457034000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4472758800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4488483600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4504208400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4519933200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      // 4536262800 is 626009508000000000, EEST-3 for the 3-hour interval that ends there.
      threshold = new TimeZoneThreshold(4536262800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4551987600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4567712400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4583437200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4599162000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4614886800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4630611600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4646336400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4662061200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4677786000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4693510800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4709235600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4725565200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4741290000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4757014800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4772739600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4788464400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4804189200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4819914000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4835638800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4851363600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4867088400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4882813200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 4899142800 is 629638308000000000. The following EEST-3 interval, up to 4917286800, lasts
      // 18,144,000 s, longer than earlier 3-hour intervals such as 4646336400 to 4662061200 at
      // 15,724,800 s.
      threshold = new TimeZoneThreshold(4899142800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4917286800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4930592400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4948736400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4962042000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4980186000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4993491600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5012240400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5024941200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5043690000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5056390800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5075139600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5088445200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5106589200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5119894800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5138038800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5151344400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      // 5170093200 is 632347812000000000, the EEST-3 bound inside UtcToLocal's eighth block.
      threshold = new TimeZoneThreshold(5170093200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5182794000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5201542800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5214243600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5232992400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5245693200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5264442000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5277747600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5295891600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 5309197200 is 633738852000000000, an EET-2 bound that also serves as GetNextDSTChange's
      // outer split value.
      threshold = new TimeZoneThreshold(5309197200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5327341200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5340646800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5359395600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5372096400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5390845200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5403546000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5422294800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5435600400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5453744400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5467050000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5485194000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5498499600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5516643600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5529949200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5548698000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5561398800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5580147600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5592848400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5611597200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 5624902800 is 636895908000000000, ending a 2-hour interval.
      threshold = new TimeZoneThreshold(5624902800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5643046800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5656352400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5674496400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5687802000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5706550800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5719251600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5738000400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5750701200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5769450000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5782755600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5800899600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5814205200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5832349200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5845654800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5863798800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5877104400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5895853200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5908554000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5927302800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 5940003600 is 640046916000000000, again a GetNextDSTChange outer split value.
      threshold = new TimeZoneThreshold(5940003600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5958752400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5972058000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5990202000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6003507600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6021651600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6034957200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6053706000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6066406800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      // 6085155600 is 641498436000000000, the first bound UtcToLocal tests in its unnested tail.
      threshold = new TimeZoneThreshold(6085155600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6097856400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6116605200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6129306000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6148054800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6161360400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6179504400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6192810000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      // 6210954000 is 642756420000000000, the last bound in UtcToLocal's table.
      threshold = new TimeZoneThreshold(6210954000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // Final entry: 6216818400 is 642815064000000000, the constant GetNextDSTChange returns last.
      // UtcToLocal has no bound there and adds 2 h on both sides, matching the 7200 here.
      threshold = new TimeZoneThreshold(6216818400L, offsets);
      collection.Add(threshold);
      // ReadOnlyCollection wraps the list without copying it. The list cannot be changed through
      // the returned wrapper, and no other reference to it remains once this method returns.
      return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(collection);
    }
    /// <summary>
    /// Local-time counterpart of GetUtcThresholds, with the same check, lock and re-check sequence
    /// but on _localThresholds and _lockLocalObj, so building one list never waits for the other.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
    {
      if (_localThresholds == null)
      {
        // Taken only while the cache is still null; later calls skip it through the test above.
        lock (_lockLocalObj)
        {
          if (_localThresholds == null)
          {
            // The only place _localThresholds is written.
            this._localThresholds = InitializeLocalThresholds();
          }
        }
      }
      // Every caller after the first receives the same collection instance.
      return this._localThresholds;
    }

    /// <summary>
    /// Initialized at construction, so it exists before the first GetLocalThresholds call, even
    /// though it is declared after that method.
    /// </summary>
    private readonly object _lockLocalObj = new object();

    /// <summary>
    /// Builds the local threshold list in local seconds. Each UTC threshold reappears shifted by
    /// the offset after it; where the offset drops there are two entries, and the second holds both
    /// offsets for the hour that occurs twice. Values map to LocalToUtc's tick bounds with the same
    /// rule, (seconds + 58,064,688,000) × 10,000,000.
    /// </summary>
    private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      List<ITimeZoneThreshold> collection = new List<ITimeZoneThreshold>();
      List<ITimeZoneOffset> offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(5692, "LMT"));
      // 1726272000 = 1726266308 + 5692, which is the tick bound 597909600000000000 in LocalToUtc.
      ITimeZoneThreshold threshold = new TimeZoneThreshold(1726272000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(5692, "AMT"));
      // 2384814368 = 2384807168 + 7200, shifted by the offset after the change. The 1508 s gap
      // therefore falls inside the interval labelled AMT, as it does below LocalToUtc's bound
      // 604495023680000000.
      threshold = new TimeZoneThreshold(2384814368L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 2887923600 = 2887912800 + 10800, the LocalToUtc bound 609526116000000000. A rise gives a
      // single entry, and the skipped local times are listed under the old EET-2 offset.
      threshold = new TimeZoneThreshold(2887923600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      // 2892754800 = 2892747600 + 7200. Local times below it occur once, with 3 h.
      threshold = new TimeZoneThreshold(2892754800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      // Two offsets for the repeated hour below 2892758400 = 2892747600 + 10800. 10800 comes
      // first, the same 3 h that LocalToUtc subtracts between 609574428000000000 and
      // 609574464000000000.
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(2892758400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(3164058000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(3166038000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "CEST"));
      // 3166041600 = 3166030800 + 10800, the end of the repeated hour where EEST-3 gives way to
      // the 7200 s offset labelled CEST.
      threshold = new TimeZoneThreshold(3166041600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "CEST"));
      threshold = new TimeZoneThreshold(3213655200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "CEST"));
      offsets.Add(new TimeZoneOffset(3600, "CET"));
      // 3213658800 lists both CEST and CET, covering the repeated hour that starts at 3213655200.
      // LocalToUtc has a bound only at this end, 612783468000000000, because both halves subtract
      // 2 h.
      threshold = new TimeZoneThreshold(3213658800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(3600, "CET"));
      threshold = new TimeZoneThreshold(3226438800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "CEST"));
      // 3242674800 and the next entry, 3242678400, correspond to LocalToUtc's pair
      // 613073628000000000 and 613073664000000000.
      threshold = new TimeZoneThreshold(3242674800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "CEST"));
      offsets.Add(new TimeZoneOffset(3600, "CET"));
      threshold = new TimeZoneThreshold(3242678400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(3600, "CET"));
      threshold = new TimeZoneThreshold(3258493200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 3518557200 is 615832452000000000, the bound below which LocalToUtc subtracts 2 h after the
      // CET period.
      threshold = new TimeZoneThreshold(3518557200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(3529263600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(3529267200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4237405200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4257100800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4257104400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4268948400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4284669600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4284673200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4299793200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4314996000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4314999600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4331242800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4346362800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4346366400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4362717600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4378323600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4378327200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4394307600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4409852400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4409856000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 4418064000 and the next entry, 4425595200, both hold EET-2. They are the local form of the
      // unchanged-offset UTC bound 4418056800 and match LocalToUtc's 624827520000000000 and
      // 624902832000000000.
      threshold = new TimeZoneThreshold(4418064000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4425595200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4441316400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4441320000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4457044800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4472766000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4472769600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4488494400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4504215600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4504219200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4519944000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4536270000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4536273600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4551998400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4567719600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4567723200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4583448000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4599169200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4599172800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4614897600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4630618800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4630622400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4646347200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4662068400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4662072000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4677796800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4693518000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4693521600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4709246400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4725572400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4725576000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4741300800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4757022000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4757025600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4772750400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4788471600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4788475200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4804200000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4819921200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4819924800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4835649600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4851370800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4851374400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4867099200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4882820400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4882824000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4899153600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4917294000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 4917297600 is 629819856000000000, the end of the repeated hour after the long EEST-3
      // interval.
      threshold = new TimeZoneThreshold(4917297600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4930603200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4948743600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4948747200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4962052800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(4980193200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4980196800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(4993502400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5012247600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5012251200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5024952000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5043697200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5043700800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5056401600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5075146800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5075150400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 5088456000 is 631531440000000000, the value LocalToUtc uses for its top-level split.
      threshold = new TimeZoneThreshold(5088456000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5106596400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5106600000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5119905600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5138046000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5138049600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5151355200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5170100400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5170104000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5182804800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5201550000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5201553600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5214254400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5232999600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5233003200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5245704000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5264449200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5264452800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5277758400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5295898800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5295902400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5309208000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5327348400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5327352000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5340657600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5359402800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5359406400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5372107200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5390852400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5390856000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5403556800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5422302000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5422305600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5435611200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5453751600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5453755200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5467060800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5485201200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5485204800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5498510400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5516650800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5516654400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5529960000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5548705200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5548708800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5561409600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5580154800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5580158400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5592859200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5611604400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5611608000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5624913600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5643054000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5643057600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5656363200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5674503600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5674507200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5687812800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5706558000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5706561600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5719262400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5738007600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5738011200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5750712000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5769457200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5769460800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5782766400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5800906800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5800910400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5814216000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5832356400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5832360000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5845665600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5863806000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5863809600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5877115200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5895860400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5895864000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5908564800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5927310000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5927313600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5940014400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5958759600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5958763200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5972068800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(5990209200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(5990212800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6003518400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6021658800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6021662400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6034968000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6053713200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6053716800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6066417600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6085162800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6085166400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6097867200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6116612400L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6116616000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6129316800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      // 6148062000 is 642127500000000000, the upper bound of LocalToUtc's second top branch. The
      // following two-offset entry, 6148065600, is 642127536000000000.
      threshold = new TimeZoneThreshold(6148062000L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6148065600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6161371200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6179511600L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6179515200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      threshold = new TimeZoneThreshold(6192820800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      threshold = new TimeZoneThreshold(6210961200L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EEST-3"));
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // 6210964800 is 642756528000000000, after which LocalToUtc subtracts 2 h for every input.
      threshold = new TimeZoneThreshold(6210964800L, offsets);
      collection.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(7200, "EET-2"));
      // Last entry: 6216825600 = 6216818400 + 7200, the local form of the final UTC threshold.
      threshold = new TimeZoneThreshold(6216825600L, offsets);
      collection.Add(threshold);
      // Same wrapping as the UTC list; no other reference to the built list survives this method.
      return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(collection);
    }

    /// <summary>
    /// Creates one TimeZoneThresholdInfo on first read, passing this provider to it, and returns
    /// the cached instance afterwards. It uses the same check, lock and re-check sequence as the
    /// two list getters.
    /// </summary>
    TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
    {
      get
      {
        // Fast path once the object exists; no lock is taken.
        if (_infoObj == null)
        {
          // Separate lock from the list caches, so creating the info object does not wait on a
          // list being built here.
          lock (_lockInfoObj)
          {
            // Re-check so that threads queued on the lock reuse the object the first thread
            // created.
            if (_infoObj == null)
            {
              // The constructor receives this converter itself; the only write to _infoObj.
              _infoObj = new TimeZoneThresholdInfo(this);
            }
          }
        }
        // Every read after the first returns the same TimeZoneThresholdInfo instance.
        return this._infoObj;
      }
    }

    /// <summary>
    /// Null until the first ThresholdInfo read; the explicit initializer gives the same value the
    /// field would have by default.
    /// </summary>
    private TimeZoneThresholdInfo _infoObj = null;

    /// <summary>
    /// Initialized at construction, like the other two lock objects, so the getter can lock on it
    /// from the first call.
    /// </summary>
    private readonly object _lockInfoObj = new object();
  }
}
