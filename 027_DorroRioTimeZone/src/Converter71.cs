/*
 * Converts instants between UTC and one zone's wall-clock time by comparing raw DateTime tick
 * counts against hard-coded ascending bounds, without consulting any runtime time-zone database.
 * UtcToLocal and GetNextDSTChange search one set of UTC bounds. LocalToUtc searches the same
 * bounds moved onto the local scale, plus extra bounds around each backward step. The two
 * threshold builders restate the same spans as entries measured in seconds, each carrying its
 * offset and abbreviation. The conversion methods touch no fields; only the two threshold lists
 * and the info object are cached, each built lazily behind its own lock. A change to one span
 * therefore means changing the matching constants in all five tables so they stay in step.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;
namespace DorroRio.TimeZone
{
  ///<summary>Converts times for the America/Asuncion time zone.</summary>
  internal sealed class Converter71 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    /// <summary>
    /// Guards the first build of _utcThresholds. Each cached member has its own lock object, so a
    /// thread building one list never waits on a thread building another.
    /// </summary>
    private readonly Object _lockUtcObj = new Object();
    /// <summary>
    /// Guards the first build of _localThresholds; only GetLocalThresholds takes this lock.
    /// </summary>
    private readonly Object _lockLocalObj = new Object();
    /// <summary>
    /// Guards the first creation of _infoObj in the ThresholdInfo getter.
    /// </summary>
    private readonly Object _lockInfoObj = new Object();
    /// <summary>
    /// Null until the first GetUtcThresholds call. After that it holds the read-only list from
    /// InitializeUtcThresholds for the life of the instance; nothing in the class resets it.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
    /// <summary>
    /// Null until the first GetLocalThresholds call, then fixed. Its entries include the two-offset
    /// ones that mark local times which occur twice.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
    /// <summary>
    /// Null until ThresholdInfo is first read; every later read returns this same instance.
    /// </summary>
    private TimeZoneThresholdInfo _infoObj;
    ///<summary>The id of the time zone used by the time converter.</summary>
    public String TimeZoneId
    {
      // A literal on every read. Nothing else in the class reads this id, and none of the
      // conversion tables depend on it.
      get { return "71"; }
    }
    ///<summary>The name of the time zone used by the time converter.</summary>
    public String TimeZoneName
    {
      // Also a fixed literal. The tick bounds in the conversion methods are what carry the zone's
      // rules, and nothing in the class ties them to this name.
      get { return "America/Asuncion"; }
    }
    /// <summary>
    /// Finds the span holding the input by testing its Ticks against ascending, exclusive upper
    /// bounds, then subtracts that span's shift. The shifts are 138400000000 ticks (3 h 50 min 40
    /// s), 144000000000 (4 h) and 108000000000 (3 h), the same as the -13840, -14400 and -10800
    /// second offsets in the threshold lists. Thirteen outer tests each cover a block of about ten
    /// spans, so any lookup makes at most 22 comparisons. The result is marked Unspecified.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      // Only the raw tick count is used and utc.Kind is never read. Two values with equal Ticks
      // but different Kind therefore convert identically, and a Local value is treated as if it
      // were UTC.
      var ticks = utc.Ticks;
      // Outer test for the first block. An input at or above 623801232000000000 skips the nine
      // inner tests below with this one comparison, and each later block repeats the same pattern.
      if (ticks < 623801232000000000L)
      {
        // The earliest span ends at 596110890400000000. This is the only branch where the input
        // can be smaller than the shift, so it is the only one that can produce a negative tick
        // count.
        if (ticks < 596110890400000000L)
        {
          // Example in range: 596110890400000000 − 138400000000 = 596110752000000000, the first
          // local table bound. A result below zero ticks is clamped to DateTime.MinValue.
          return new DateTime(Math.Max(ticks - 138400000000L, 0L), DateTimeKind.Unspecified);
        }
        // Inputs from 596110890400000000 up to 609292074400000000 keep the same 138400000000-tick
        // shift as the branch above. The threshold lists only change the abbreviation at that
        // bound (LMT, then AMT), so crossing it leaves local time continuous.
        if (ticks < 609292074400000000L)
        {
          // Example: 600000000000000000 − 138400000000 = 599999861600000000.
          return new DateTime(ticks - 138400000000L, DateTimeKind.Unspecified);
        }
        // At 609292074400000000 the shift grows from 138400000000 to 144000000000 ticks, so local
        // time steps back by 5600000000 ticks (560 s). Local values from 609291930400000000 up to
        // 609291936000000000 are produced both just before and just after this bound, which is why
        // LocalToUtc carries an extra bound for that window.
        if (ticks < 622223568000000000L)
        {
          // Example: 622000000000000000 − 144000000000 = 621999856000000000.
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        // At 622223568000000000 the shift drops from 4 h to 3 h, so local time jumps an hour
        // forward. Local values from 622223424000000000 up to 622223460000000000 never come out of
        // this method, yet LocalToUtc still maps them, using the 4 h shift.
        if (ticks < 622696140000000000L)
        {
          // Example: 622500000000000000 − 108000000000 = 622499892000000000.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        // At 622696140000000000 the shift returns to 4 h, and local time goes back to
        // 622695996000000000. That makes local values up to 622696032000000000 appear twice, once
        // on each side of the bound.
        if (ticks < 622984752000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        // This branch and the one above subtract the same 4 h. The bound 622984752000000000
        // between them separates two threshold entries with the same offset, and GetNextDSTChange
        // does not report it because the shift does not change there.
        if (ticks < 623169648000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        // From 623169648000000000 on, every bound in this method switches between the 3 h and 4 h
        // shifts and never keeps the same value. Each remaining bound is therefore also a value
        // GetNextDSTChange can return.
        if (ticks < 623300940000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        // Example: 623400000000000000 lies past 623300940000000000 and below this bound, so it
        // becomes 623399856000000000.
        if (ticks < 623485872000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 623616300000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        // Reached only after every inner test has failed, i.e. for 623616300000000000 up to the
        // block bound 623801232000000000. Example: 623700000000000000 becomes 623699856000000000.
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Second block, up to 625378896000000000. Here and in every later block the inner chain
      // alternates 3 h, 4 h, 3 h and so on, and each block ends on a 4 h return while the next
      // begins on 3 h.
      if (ticks < 625378896000000000L)
      {
        if (ticks < 623931660000000000L)
        {
          // Example: 623850000000000000 is at or above 623801232000000000 and below this bound, so
          // it becomes 623849892000000000.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 624116592000000000L)
        {
          // This 4 h span is 184932000000000 ticks long (214 days plus 1 h). The same length
          // separates the matching UTC threshold values 4328478000 and 4346971200 in
          // InitializeUtcThresholds.
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 624273804000000000L)
        {
          // Back to 3 h from 624116592000000000. Because local time jumps forward here, LocalToUtc
          // uses a single bound of 624116592000000000 − 108000000000 = 624116484000000000 for this
          // step.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 624431952000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 624590028000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 624748176000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 624905388000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 625063536000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        // Last inner test of the block. Inputs from 625220748000000000 up to the block bound
        // 625378896000000000 fall through to the 4 h return below.
        if (ticks < 625220748000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 626956560000000000L)
      {
        // Bounds are exclusive upper limits. An input exactly equal to 625536108000000000 fails
        // this test and takes the 4 h shift of the next branch, so the new offset already applies
        // at the bound instant itself.
        if (ticks < 625536108000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 625694256000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 625852332000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626010480000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626167692000000000L)
        {
          // Example: 626100000000000000 fails the test at 626010480000000000 and passes this one,
          // giving 626099892000000000.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626325840000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626483052000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626641200000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 626798412000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Fourth block, up to 628538544000000000. Span lengths differ from row to row:
      // 627606288000000000 − 627429996000000000 is 176292000000000 ticks, while the earlier 4 h
      // span 625852332000000000 to 626010480000000000 is 158148000000000. Each bound is listed
      // individually rather than computed from a rule.
      if (ticks < 628538544000000000L)
      {
        if (ticks < 627114636000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 627272784000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 627429996000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 627606288000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 627745356000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 627903504000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 628060716000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        // Forward-step example: one tick before 628223184000000000 the result is
        // 628223039999999999. At 628223184000000000 itself this test fails and the 3 h branch
        // gives 628223076000000000, so local time jumps ahead by an hour less one tick.
        if (ticks < 628223184000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 628350156000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Fifth block, up to 630116208000000000. Reaching it costs four failed outer tests plus this
      // one.
      if (ticks < 630116208000000000L)
      {
        if (ticks < 628691436000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 628850448000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 628979148000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629165808000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629293644000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629481168000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629612460000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 629801712000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        // Backward-step example: one tick before 629922636000000000 this branch gives
        // 629922527999999999. At 629922636000000000 the 4 h return below gives 629922492000000000,
        // so local time drops back by 35999999999 ticks between two consecutive input ticks.
        if (ticks < 629922636000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 631664496000000000L)
      {
        if (ticks < 630243180000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 630430704000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 630563724000000000L)
        {
          // Round trip: 630500000000000000 becomes 630499892000000000 here. LocalToUtc returns it
          // to 630500000000000000, because its 3 h branch just below 630563580000000000 covers
          // that local value.
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 630745200000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 630878220000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 631059696000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 631192716000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 631380240000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 631537452000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Seventh block, up to 633285360000000000.
      if (ticks < 633285360000000000L)
      {
        if (ticks < 631851948000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 631985040000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        // Round trip: 632000000000000000 fails the two tests above and becomes 631999892000000000
        // here. LocalToUtc finds that value below 632166300000000000 and adds 3 h, giving
        // 632000000000000000 again.
        if (ticks < 632166444000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632335824000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632462796000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632650320000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632777292000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 632964816000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 633091788000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Eighth block, up to 634851792000000000. Its alternation continues directly from the 4 h
      // return that ended the seventh block.
      if (ticks < 634851792000000000L)
      {
        if (ticks < 633406284000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 633599856000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 633720780000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 633914352000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634065516000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634216752000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634380012000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634531248000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 634694508000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Ninth block, up to 636424272000000000. The bounds that start a 3 h span here
      // (635166288000000000, 635480784000000000, 635795280000000000, 636109776000000000) are each
      // 314496000000000 ticks (364 days) apart.
      if (ticks < 636424272000000000L)
      {
        if (ticks < 634996908000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635166288000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635311404000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635480784000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635625900000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635795280000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 635946444000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 636109776000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 636260940000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Tenth block, up to 638002800000000000. The inner bounds keep alternating between the end
      // of a 3 h span and the end of a 4 h span.
      if (ticks < 638002800000000000L)
      {
        if (ticks < 636575436000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 636744816000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 636889932000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637059312000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637204428000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637373808000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637524972000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637688304000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 637839468000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Eleventh block, up to 639581328000000000.
      if (ticks < 639581328000000000L)
      {
        if (ticks < 638153964000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 638317296000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 638468460000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 638637840000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 638782956000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 638952336000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 639097452000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 639266832000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 639417996000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Twelfth block, up to 641159856000000000. An input here has failed eleven outer tests, so
      // up to nine inner tests remain.
      if (ticks < 641159856000000000L)
      {
        if (ticks < 639732492000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 639895824000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        // Example: 640000108000000000 is at or above 639895824000000000 and below this bound, so
        // it becomes 640000000000000000.
        if (ticks < 640046988000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640216368000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640361484000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640530864000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640675980000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640845360000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 640996524000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Last block, up to 642738384000000000. With it, the outer tests reach the 22-comparison
      // maximum.
      if (ticks < 642738384000000000L)
      {
        if (ticks < 641311020000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 641474352000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 641625516000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 641788848000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 641940012000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 642109392000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 642254508000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 642423888000000000L)
        {
          return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (ticks < 642569004000000000L)
        {
          return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
        }
        return new DateTime(ticks - 144000000000L, DateTimeKind.Unspecified);
      }
      // From 642738384000000000 onward the 3 h shift applies with no further bound, so every later
      // instant up to DateTime.MaxValue is shifted by 3 h.
      return new DateTime(ticks - 108000000000L, DateTimeKind.Unspecified);
    }
    /// <summary>
    /// Reverse lookup on the local scale. Each bound is a UtcToLocal bound minus the shift in force
    /// on one side of it, and the matching shift is added back; the result is marked Utc. A
    /// backward step at UTC bound B usually gives a pair of bounds, B − 4 h and B − 3 h, with 3 h
    /// added on both sides of the first. A repeated local time therefore maps to the earlier of its
    /// two instants. A forward step gives one bound at B − 3 h, so a skipped local time takes the 4
    /// h shift and lands after the step. At most 19 comparisons are made.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      // local.Kind is never read, so a value already marked Utc would still be shifted as if it
      // were wall-clock time.
      var ticks = local.Ticks;
      // Top-level split at 632777184000000000. Each half holds nine blocks and a short tail of
      // single tests, which keeps any lookup to 19 comparisons or fewer.
      if (ticks < 632777184000000000L)
      {
        // The first block ends at 623300832000000000 = 623300940000000000 − 108000000000. That is
        // the last local value produced before UtcToLocal's 3 h-to-4 h step at 623300940000000000.
        // The repeated window from 623300796000000000 up to that bound shares the 3 h return at
        // the end of this block instead of having its own pair.
        if (ticks < 623300832000000000L)
        {
          // Local values below 596110752000000000 come from the earliest UTC span. Adding the
          // shift cannot go below zero, so this side needs no clamp.
          if (ticks < 596110752000000000L)
          {
            return new DateTime(ticks + 138400000000L, DateTimeKind.Utc);
          }
          // Same 138400000000 shift for the next span; as in UtcToLocal, this bound only marks the
          // abbreviation change recorded in the threshold lists.
          if (ticks < 609291930400000000L)
          {
            return new DateTime(ticks + 138400000000L, DateTimeKind.Utc);
          }
          // Repeated 560 s window. Example: 609291933000000000 + 138400000000 =
          // 609292071400000000, which is below the UTC bound 609292074400000000. The other
          // reading, with 144000000000 added, would be 609292077000000000; both map back to the
          // same local value, and this branch picks the earlier one.
          if (ticks < 609291936000000000L)
          {
            return new DateTime(ticks + 138400000000L, DateTimeKind.Utc);
          }
          // Also covers the skipped local hour below 622223460000000000. Example:
          // 622223430000000000 + 144000000000 = 622223574000000000, which is past the UTC bound
          // 622223568000000000. UtcToLocal turns that instant into 622223466000000000, one hour
          // (36000000000 ticks) later than the input.
          if (ticks < 622223460000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          // 3 h for local values from 622223460000000000 up to 622695996000000000. The bound is
          // 622696140000000000 − 144000000000, the point where the repeated hour after the
          // backward step begins.
          if (ticks < 622695996000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          // The repeated window 622695996000000000 to 622696032000000000 also takes 3 h, landing
          // before the UTC bound 622696140000000000. Example: 622696000000000000 becomes
          // 622696108000000000. The 4 h reading, 622696144000000000, would also have mapped back
          // to the same local value.
          if (ticks < 622696032000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          // This branch and the next both add 4 h, mirroring UtcToLocal's two 4 h spans.
          // 622984608000000000 is 622984752000000000 − 144000000000, and since the shift is equal
          // on both sides, this bound creates neither a gap nor a repeated window.
          if (ticks < 622984608000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 623169540000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          // 3 h from 623169540000000000 (= 623169648000000000 − 108000000000) up to the block
          // bound. The skipped values 623169504000000000 to 623169540000000000 were already given
          // 4 h by the branch above.
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        // Second block, up to 624431844000000000 (= 624431952000000000 − 108000000000). From here
        // the blocks interleave single 4 h bounds with pairs of 3 h bounds 36000000000 ticks
        // apart; each pair encloses one repeated local hour.
        if (ticks < 624431844000000000L)
        {
          if (ticks < 623485764000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 623616156000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          // Second half of a pair: 623616192000000000 − 623616156000000000 = 36000000000 ticks.
          // That is the hour of local time UtcToLocal produces twice around 623616300000000000,
          // each end being that UTC bound minus 4 h or minus 3 h.
          if (ticks < 623616192000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 623801124000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 623931516000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 623931552000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          // The forward step at 624116592000000000 gives only this bound. A value inside the
          // skipped hour, such as 624116480000000000, becomes 624116624000000000, already past the
          // step.
          if (ticks < 624116484000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 624273660000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 624273696000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        // Third block, up to 625535964000000000, which is the first half of a pair whose second
        // half opens the next block.
        if (ticks < 625535964000000000L)
        {
          // Pair for the UTC bound 624590028000000000: this test is 624590028000000000 −
          // 144000000000, and the next is 624590028000000000 − 108000000000. Both add 3 h.
          if (ticks < 624589884000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 624589920000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 624748068000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 624905244000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 624905280000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625063428000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625220604000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625220640000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625378788000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          // 3 h from 625378788000000000 (= 625378896000000000 − 108000000000) up to the block
          // bound, where the next repeated window begins.
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        // Fourth block, up to 626482944000000000. Its first test, 625536000000000000, closes the
        // repeated window opened at 625535964000000000, so this pair straddles the block boundary
        // and both halves add 3 h.
        if (ticks < 626482944000000000L)
        {
          if (ticks < 625536000000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625694148000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625852188000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 625852224000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626010372000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626167548000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626167584000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626325732000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        // Fifth block, up to 627606180000000000 = 627606288000000000 − 108000000000, the local
        // value at which a forward step lands.
        if (ticks < 627606180000000000L)
        {
          if (ticks < 626641092000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626798268000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626798304000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 626956452000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627114492000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627114528000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627272676000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627429852000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627429888000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          // 4 h from 627429888000000000 up to 627606180000000000; the skipped hour just below the
          // block bound is included in this span.
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        // Sixth block, up to 628691292000000000, again the first half of a pair that the next
        // block completes.
        if (ticks < 628691292000000000L)
        {
          if (ticks < 627745212000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627745248000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 627903396000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628060572000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628060608000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628223076000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628350012000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628350048000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628538436000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        // Seventh block, up to 629612352000000000. It opens with 628691328000000000, the second
        // half of the pair begun at the previous block's bound.
        if (ticks < 629612352000000000L)
        {
          if (ticks < 628691328000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628850340000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628979004000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 628979040000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629165700000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629293500000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629293536000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629481060000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        // Eighth block, up to 630745092000000000 (= 630745200000000000 − 108000000000).
        if (ticks < 630745092000000000L)
        {
          if (ticks < 629801604000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629922492000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 629922528000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 630116100000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 630243036000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 630243072000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 630430596000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          // Round-trip check: the local value 630499892000000000 lands here and becomes
          // 630500000000000000 again.
          if (ticks < 630563580000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 630563616000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        // Ninth block of the lower half, up to 631851804000000000. Reaching its deepest inner
        // branch is what costs the 19-comparison maximum.
        if (ticks < 631851804000000000L)
        {
          if (ticks < 630878076000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 630878112000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 631059588000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 631192572000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 631192608000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 631380132000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          if (ticks < 631537308000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 631537344000000000L)
          {
            return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
          }
          if (ticks < 631664388000000000L)
          {
            return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
          }
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        // Tail of the lower half. The remaining bounds below 632777184000000000 are tested one by
        // one without an inner block; this first test closes the pair begun at 631851804000000000.
        if (ticks < 631851840000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631984932000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        // Round-trip check: the local value 631999892000000000 lands here and becomes
        // 632000000000000000 again.
        if (ticks < 632166300000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632166336000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632335716000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632462652000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632462688000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632650212000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        // 3 h up to 632777184000000000. As in the first block, the repeated window from
        // 632777148000000000 up to that split shares this return, and the upper half starts on the
        // 4 h shift.
        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
      }
      // First block of the upper half, up to 633914244000000000. Inputs reach it after failing the
      // top-level test.
      if (ticks < 633914244000000000L)
      {
        if (ticks < 632964708000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633091644000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633091680000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633285252000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633406140000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633406176000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633599748000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633720636000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633720672000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
      }
      // Second upper block, up to 634996764000000000 = 634996908000000000 − 144000000000. That is
      // the first half of the pair whose second half opens the next block.
      if (ticks < 634996764000000000L)
      {
        if (ticks < 634065372000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634065408000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634216644000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634379868000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634379904000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634531140000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634694364000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634694400000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634851684000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
      }
      // Third upper block, up to 635946336000000000; it again opens by closing a pair left open at
      // the previous bound.
      if (ticks < 635946336000000000L)
      {
        if (ticks < 634996800000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635166180000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635311260000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635311296000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635480676000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635625756000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635625792000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635795172000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
      }
      // Fourth upper block, up to 637059204000000000 (= 637059312000000000 − 108000000000, a
      // forward step's landing value).
      if (ticks < 637059204000000000L)
      {
        if (ticks < 636109668000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636260796000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636260832000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636424164000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636575292000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636575328000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636744708000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636889788000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636889824000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
      }
      // Fifth upper block, up to 638153820000000000, the first half of a pair.
      if (ticks < 638153820000000000L)
      {
        if (ticks < 637204284000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637204320000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637373700000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637524828000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637524864000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637688196000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637839324000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637839360000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638002692000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
      }
      // Sixth upper block, up to 639097344000000000.
      if (ticks < 639097344000000000L)
      {
        if (ticks < 638153856000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638317188000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638468316000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638468352000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638637732000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638782812000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638782848000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638952228000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
      }
      // Seventh upper block, up to 640216260000000000.
      if (ticks < 640216260000000000L)
      {
        if (ticks < 639266724000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639417852000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639417888000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639581220000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639732348000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639732384000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639895716000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640046844000000000L)
        {
          // Round trip: local 640000000000000000 fails every test above and becomes
          // 640000108000000000 here. UtcToLocal gives 640000000000000000 back, since that UTC
          // value lies below its bound 640046988000000000.
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640046880000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
      }
      // Eighth upper block, up to 641310876000000000.
      if (ticks < 641310876000000000L)
      {
        if (ticks < 640361340000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640361376000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640530756000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640675836000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640675872000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640845252000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640996380000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640996416000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641159748000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
      }
      // Ninth upper block, up to 642254400000000000. It has eight inner tests, one fewer than most
      // blocks.
      if (ticks < 642254400000000000L)
      {
        if (ticks < 641310912000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641474244000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641625372000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641625408000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641788740000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641939868000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641939904000000000L)
        {
          return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
        }
        if (ticks < 642109284000000000L)
        {
          return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
        }
        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
      }
      // Tail of the upper half: four single tests, then the open-ended return.
      if (ticks < 642423780000000000L)
      {
        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642568860000000000L)
      {
        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642568896000000000L)
      {
        return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642738276000000000L)
      {
        return new DateTime(ticks + 144000000000L, DateTimeKind.Utc);
      }
      // 3 h for every local value at or above 642738276000000000 (= 642738384000000000 −
      // 108000000000), with no further bound. Local values less than 3 h below DateTime.MaxValue
      // make the DateTime constructor throw ArgumentOutOfRangeException.
      return new DateTime(ticks + 108000000000L, DateTimeKind.Utc);
    }
    /// <summary>
    /// Returns the first UTC bound strictly after the input at which UtcToLocal's shift changes,
    /// always marked Utc. Bounds that only change the abbreviation (596110890400000000 and
    /// 622984752000000000) are never returned. After the optional conversion, at most 21 tick
    /// comparisons are made.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      // Local and Unspecified values are both read as wall-clock time of this converter's zone,
      // not of the machine. A repeated local time resolves to its earlier instant before the
      // search starts.
      if (current.Kind != DateTimeKind.Utc)
      {
        // The cast is required because LocalToUtc is an explicit interface implementation and
        // cannot be called through this directly.
        current = ((ITimeConverter)this).LocalToUtc(current);
      }
      // From here ticks are UTC whatever the input's Kind was.
      var ticks = current.Ticks;
      // Same block layout as UtcToLocal. Each test is strict, so an input exactly equal to a bound
      // gets the following one: 609292074400000000 returns 622223568000000000.
      if (ticks < 624116592000000000L)
      {
        if (ticks < 609292074400000000L)
        {
          // The smallest value this method returns. Inputs before 596110890400000000 also land
          // here, because that earlier bound does not change the shift.
          return new DateTime(609292074400000000L, DateTimeKind.Utc);
        }
        if (ticks < 622223568000000000L)
        {
          return new DateTime(622223568000000000L, DateTimeKind.Utc);
        }
        // A skipped local time such as 622223430000000000 converts to 622223574000000000, which is
        // past 622223568000000000. The method therefore returns this later bound, not the step the
        // local value fell into.
        if (ticks < 622696140000000000L)
        {
          return new DateTime(622696140000000000L, DateTimeKind.Utc);
        }
        // 622984752000000000 is missing from this chain. Example: 622800000000000000 returns
        // 623169648000000000.
        if (ticks < 623169648000000000L)
        {
          return new DateTime(623169648000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623300940000000000L)
        {
          return new DateTime(623300940000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623485872000000000L)
        {
          return new DateTime(623485872000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623616300000000000L)
        {
          return new DateTime(623616300000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623801232000000000L)
        {
          return new DateTime(623801232000000000L, DateTimeKind.Utc);
        }
        if (ticks < 623931660000000000L)
        {
          return new DateTime(623931660000000000L, DateTimeKind.Utc);
        }
        // Inputs from 623931660000000000 up to 624116592000000000 get the block's own bound.
        return new DateTime(624116592000000000L, DateTimeKind.Utc);
      }
      // Second block, up to 625694256000000000. Block bounds here do not match UtcToLocal's block
      // bounds; only the set of values is shared.
      if (ticks < 625694256000000000L)
      {
        if (ticks < 624273804000000000L)
        {
          return new DateTime(624273804000000000L, DateTimeKind.Utc);
        }
        if (ticks < 624431952000000000L)
        {
          return new DateTime(624431952000000000L, DateTimeKind.Utc);
        }
        if (ticks < 624590028000000000L)
        {
          return new DateTime(624590028000000000L, DateTimeKind.Utc);
        }
        if (ticks < 624748176000000000L)
        {
          return new DateTime(624748176000000000L, DateTimeKind.Utc);
        }
        if (ticks < 624905388000000000L)
        {
          return new DateTime(624905388000000000L, DateTimeKind.Utc);
        }
        if (ticks < 625063536000000000L)
        {
          return new DateTime(625063536000000000L, DateTimeKind.Utc);
        }
        if (ticks < 625220748000000000L)
        {
          return new DateTime(625220748000000000L, DateTimeKind.Utc);
        }
        if (ticks < 625378896000000000L)
        {
          return new DateTime(625378896000000000L, DateTimeKind.Utc);
        }
        if (ticks < 625536108000000000L)
        {
          return new DateTime(625536108000000000L, DateTimeKind.Utc);
        }
        return new DateTime(625694256000000000L, DateTimeKind.Utc);
      }
      // Third block, up to 627272784000000000.
      if (ticks < 627272784000000000L)
      {
        if (ticks < 625852332000000000L)
        {
          return new DateTime(625852332000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626010480000000000L)
        {
          return new DateTime(626010480000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626167692000000000L)
        {
          return new DateTime(626167692000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626325840000000000L)
        {
          return new DateTime(626325840000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626483052000000000L)
        {
          return new DateTime(626483052000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626641200000000000L)
        {
          return new DateTime(626641200000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626798412000000000L)
        {
          return new DateTime(626798412000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626956560000000000L)
        {
          return new DateTime(626956560000000000L, DateTimeKind.Utc);
        }
        if (ticks < 627114636000000000L)
        {
          return new DateTime(627114636000000000L, DateTimeKind.Utc);
        }
        return new DateTime(627272784000000000L, DateTimeKind.Utc);
      }
      // Fourth block, up to 628850448000000000.
      if (ticks < 628850448000000000L)
      {
        if (ticks < 627429996000000000L)
        {
          return new DateTime(627429996000000000L, DateTimeKind.Utc);
        }
        if (ticks < 627606288000000000L)
        {
          return new DateTime(627606288000000000L, DateTimeKind.Utc);
        }
        if (ticks < 627745356000000000L)
        {
          return new DateTime(627745356000000000L, DateTimeKind.Utc);
        }
        if (ticks < 627903504000000000L)
        {
          return new DateTime(627903504000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628060716000000000L)
        {
          return new DateTime(628060716000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628223184000000000L)
        {
          return new DateTime(628223184000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628350156000000000L)
        {
          return new DateTime(628350156000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628538544000000000L)
        {
          return new DateTime(628538544000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628691436000000000L)
        {
          return new DateTime(628691436000000000L, DateTimeKind.Utc);
        }
        return new DateTime(628850448000000000L, DateTimeKind.Utc);
      }
      // Fifth block, up to 630430704000000000. Each returned value here equals a bound in
      // UtcToLocal's fifth and sixth blocks.
      if (ticks < 630430704000000000L)
      {
        if (ticks < 628979148000000000L)
        {
          return new DateTime(628979148000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629165808000000000L)
        {
          return new DateTime(629165808000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629293644000000000L)
        {
          return new DateTime(629293644000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629481168000000000L)
        {
          return new DateTime(629481168000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629612460000000000L)
        {
          return new DateTime(629612460000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629801712000000000L)
        {
          return new DateTime(629801712000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629922636000000000L)
        {
          return new DateTime(629922636000000000L, DateTimeKind.Utc);
        }
        if (ticks < 630116208000000000L)
        {
          return new DateTime(630116208000000000L, DateTimeKind.Utc);
        }
        if (ticks < 630243180000000000L)
        {
          return new DateTime(630243180000000000L, DateTimeKind.Utc);
        }
        return new DateTime(630430704000000000L, DateTimeKind.Utc);
      }
      // Sixth block, up to 631985040000000000.
      if (ticks < 631985040000000000L)
      {
        if (ticks < 630563724000000000L)
        {
          return new DateTime(630563724000000000L, DateTimeKind.Utc);
        }
        if (ticks < 630745200000000000L)
        {
          return new DateTime(630745200000000000L, DateTimeKind.Utc);
        }
        if (ticks < 630878220000000000L)
        {
          return new DateTime(630878220000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631059696000000000L)
        {
          return new DateTime(631059696000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631192716000000000L)
        {
          return new DateTime(631192716000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631380240000000000L)
        {
          return new DateTime(631380240000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631537452000000000L)
        {
          return new DateTime(631537452000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631664496000000000L)
        {
          return new DateTime(631664496000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631851948000000000L)
        {
          return new DateTime(631851948000000000L, DateTimeKind.Utc);
        }
        return new DateTime(631985040000000000L, DateTimeKind.Utc);
      }
      // Seventh block, up to 633599856000000000.
      if (ticks < 633599856000000000L)
      {
        if (ticks < 632166444000000000L)
        {
          return new DateTime(632166444000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632335824000000000L)
        {
          return new DateTime(632335824000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632462796000000000L)
        {
          return new DateTime(632462796000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632650320000000000L)
        {
          return new DateTime(632650320000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632777292000000000L)
        {
          return new DateTime(632777292000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632964816000000000L)
        {
          return new DateTime(632964816000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633091788000000000L)
        {
          return new DateTime(633091788000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633285360000000000L)
        {
          return new DateTime(633285360000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633406284000000000L)
        {
          return new DateTime(633406284000000000L, DateTimeKind.Utc);
        }
        return new DateTime(633599856000000000L, DateTimeKind.Utc);
      }
      // Eighth block, up to 635166288000000000.
      if (ticks < 635166288000000000L)
      {
        if (ticks < 633720780000000000L)
        {
          return new DateTime(633720780000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633914352000000000L)
        {
          return new DateTime(633914352000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634065516000000000L)
        {
          return new DateTime(634065516000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634216752000000000L)
        {
          return new DateTime(634216752000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634380012000000000L)
        {
          return new DateTime(634380012000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634531248000000000L)
        {
          return new DateTime(634531248000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634694508000000000L)
        {
          return new DateTime(634694508000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634851792000000000L)
        {
          return new DateTime(634851792000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634996908000000000L)
        {
          return new DateTime(634996908000000000L, DateTimeKind.Utc);
        }
        return new DateTime(635166288000000000L, DateTimeKind.Utc);
      }
      // Ninth block, up to 636744816000000000.
      if (ticks < 636744816000000000L)
      {
        if (ticks < 635311404000000000L)
        {
          return new DateTime(635311404000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635480784000000000L)
        {
          return new DateTime(635480784000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635625900000000000L)
        {
          return new DateTime(635625900000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635795280000000000L)
        {
          return new DateTime(635795280000000000L, DateTimeKind.Utc);
        }
        if (ticks < 635946444000000000L)
        {
          return new DateTime(635946444000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636109776000000000L)
        {
          return new DateTime(636109776000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636260940000000000L)
        {
          return new DateTime(636260940000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636424272000000000L)
        {
          return new DateTime(636424272000000000L, DateTimeKind.Utc);
        }
        if (ticks < 636575436000000000L)
        {
          return new DateTime(636575436000000000L, DateTimeKind.Utc);
        }
        return new DateTime(636744816000000000L, DateTimeKind.Utc);
      }
      // Tenth block, up to 638317296000000000.
      if (ticks < 638317296000000000L)
      {
        if (ticks < 636889932000000000L)
        {
          return new DateTime(636889932000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637059312000000000L)
        {
          return new DateTime(637059312000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637204428000000000L)
        {
          return new DateTime(637204428000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637373808000000000L)
        {
          return new DateTime(637373808000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637524972000000000L)
        {
          return new DateTime(637524972000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637688304000000000L)
        {
          return new DateTime(637688304000000000L, DateTimeKind.Utc);
        }
        if (ticks < 637839468000000000L)
        {
          return new DateTime(637839468000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638002800000000000L)
        {
          return new DateTime(638002800000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638153964000000000L)
        {
          return new DateTime(638153964000000000L, DateTimeKind.Utc);
        }
        return new DateTime(638317296000000000L, DateTimeKind.Utc);
      }
      // Eleventh block, up to 639895824000000000.
      if (ticks < 639895824000000000L)
      {
        if (ticks < 638468460000000000L)
        {
          return new DateTime(638468460000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638637840000000000L)
        {
          return new DateTime(638637840000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638782956000000000L)
        {
          return new DateTime(638782956000000000L, DateTimeKind.Utc);
        }
        if (ticks < 638952336000000000L)
        {
          return new DateTime(638952336000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639097452000000000L)
        {
          return new DateTime(639097452000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639266832000000000L)
        {
          return new DateTime(639266832000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639417996000000000L)
        {
          return new DateTime(639417996000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639581328000000000L)
        {
          return new DateTime(639581328000000000L, DateTimeKind.Utc);
        }
        if (ticks < 639732492000000000L)
        {
          return new DateTime(639732492000000000L, DateTimeKind.Utc);
        }
        return new DateTime(639895824000000000L, DateTimeKind.Utc);
      }
      // Twelfth block, up to 641474352000000000. Reaching its deepest test makes the 21-comparison
      // maximum.
      if (ticks < 641474352000000000L)
      {
        if (ticks < 640046988000000000L)
        {
          return new DateTime(640046988000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640216368000000000L)
        {
          return new DateTime(640216368000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640361484000000000L)
        {
          return new DateTime(640361484000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640530864000000000L)
        {
          return new DateTime(640530864000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640675980000000000L)
        {
          return new DateTime(640675980000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640845360000000000L)
        {
          return new DateTime(640845360000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640996524000000000L)
        {
          return new DateTime(640996524000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641159856000000000L)
        {
          return new DateTime(641159856000000000L, DateTimeKind.Utc);
        }
        if (ticks < 641311020000000000L)
        {
          return new DateTime(641311020000000000L, DateTimeKind.Utc);
        }
        return new DateTime(641474352000000000L, DateTimeKind.Utc);
      }
      // Tail: single tests for the last eight change points, the last of which is UtcToLocal's
      // final bound, 642738384000000000.
      if (ticks < 641625516000000000L)
      {
        return new DateTime(641625516000000000L, DateTimeKind.Utc);
      }
      if (ticks < 641788848000000000L)
      {
        return new DateTime(641788848000000000L, DateTimeKind.Utc);
      }
      if (ticks < 641940012000000000L)
      {
        return new DateTime(641940012000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642109392000000000L)
      {
        return new DateTime(642109392000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642254508000000000L)
      {
        return new DateTime(642254508000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642423888000000000L)
      {
        return new DateTime(642423888000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642569004000000000L)
      {
        return new DateTime(642569004000000000L, DateTimeKind.Utc);
      }
      if (ticks < 642738384000000000L)
      {
        return new DateTime(642738384000000000L, DateTimeKind.Utc);
      }
      // Any input at or after 642738384000000000 gets 642815244000000000, the value of the last
      // UTC threshold entry. That includes inputs later than the returned value itself, and
      // UtcToLocal applies no change at this instant.
      return new DateTime(642815244000000000L, DateTimeKind.Utc);
    }
    /// <summary>
    /// Lazy, double-checked access. The unlocked null test lets calls after the first skip the
    /// lock, and the second test inside the lock stops two racing first callers from both building
    /// the list.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      if (_utcThresholds == null)
      {
        lock (_lockUtcObj)
        {
          // Re-checked under the lock because another thread may have stored the list between the
          // outer test and acquiring the lock.
          if (_utcThresholds == null)
          {
            _utcThresholds = InitializeUtcThresholds();
          }
        }
      }
      // Every caller after the first gets the same collection instance.
      return _utcThresholds;
    }
    /// <summary>
    /// Restates UtcToLocal's spans as a list ordered by value, one offset per entry. Values are
    /// seconds on a scale that lines up with DateTime ticks after adding 58064688000 s (672045
    /// days) and multiplying by 10,000,000. For example, 1546401040 + 58064688000 = 59611089040 s,
    /// which is 596110890400000000 ticks, UtcToLocal's first bound. Read this way, each entry's
    /// offset is the one in force up to, but not including, its value.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      // Entries are added in ascending value order, the same order as the bounds in UtcToLocal.
      var thresholds = new List<ITimeZoneThreshold>();
      // A fresh offsets list is created for every entry, so no two thresholds are handed the same
      // list instance.
      var offsets = new List<ITimeZoneOffset>();
      // Offsets are in seconds: -13840 s corresponds to the 138400000000-tick shift UtcToLocal
      // subtracts for its earliest spans.
      offsets.Add(new TimeZoneOffset(-13840, "LMT"));
      var threshold = new TimeZoneThreshold(1546401040L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-13840, "AMT"));
      // Same -13840 offset under a new abbreviation. This entry ends at 2864519440, which maps to
      // 609292074400000000, where UtcToLocal first switches to the 4 h shift.
      threshold = new TimeZoneThreshold(2864519440L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // -14400 s (4 h) up to 4157668800, which maps to 622223568000000000, the first forward step
      // in UtcToLocal.
      threshold = new TimeZoneThreshold(4157668800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYT3"));
      // -10800 s up to 4204926000, which maps to 622696140000000000, the first backward step.
      threshold = new TimeZoneThreshold(4204926000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // This entry and the next both carry PYT4 at -14400. The boundary between them, 4233787200,
      // maps to 622984752000000000, the bound UtcToLocal splits without changing the shift.
      threshold = new TimeZoneThreshold(4233787200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4252276800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      // Same -10800 offset as PYT3 but a different abbreviation. UtcToLocal applies the same 3 h
      // shift to both, and from here on the entries alternate PYST3 and PYT4.
      threshold = new TimeZoneThreshold(4265406000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4283899200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4296942000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // Consecutive PYT4 entries 4283899200, 4315435200 and 4346971200 are each 31536000 s (365
      // days) apart. 4315435200 maps to 623801232000000000, UtcToLocal's first block bound.
      threshold = new TimeZoneThreshold(4315435200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4328478000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4346971200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4362692400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4378507200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4394314800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4410129600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4425850800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4441665600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4457386800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4473201600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4488922800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4504737600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4520545200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4536360000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4552081200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4567896000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4583617200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4599432000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4615153200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4630968000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4646775600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4662590400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4678311600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4695940800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4709847600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4725662400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4741383600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4757630400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4770327600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 4789166400 maps to 628538544000000000, the bound of UtcToLocal's fourth block; that bound
      // ends a 4 h span, matching this PYT4 entry.
      threshold = new TimeZoneThreshold(4789166400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4804455600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4820356800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4833226800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4851892800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4864676400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4883428800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4896558000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4915483200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4927575600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4946932800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4959630000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4978382400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4991684400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5009832000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5023134000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5041281600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5054583600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5073336000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5089057200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5101761600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5120506800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5133816000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5151956400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5168894400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      // 5181591600 maps to 632462796000000000, where UtcToLocal's 3 h span ends, matching this
      // PYST3 entry.
      threshold = new TimeZoneThreshold(5181591600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5200344000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5213041200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5231793600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5244490800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5263848000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5275940400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5295297600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5307390000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5326747200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5341863600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5356987200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5373313200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5388436800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5404762800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5420491200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5435002800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5451940800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5466452400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5483390400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5497902000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5514840000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5529956400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5546289600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5561406000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5577739200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      // 5592855600 maps to 636575436000000000, the end of another 3 h span in UtcToLocal.
      threshold = new TimeZoneThreshold(5592855600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5609793600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5624305200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5641243200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5655754800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5672692800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5687809200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5704142400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5719258800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5735592000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5750708400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5767041600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5782158000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5799096000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5813607600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5830545600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5845057200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5861995200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5877111600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5893444800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5908561200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5924894400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5940010800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5956948800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5971460400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5988398400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      // 6002910000 maps to 640675980000000000, again the end of a 3 h span.
      threshold = new TimeZoneThreshold(6002910000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6019848000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6034964400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6051297600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6066414000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6082747200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6097863600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6114196800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6129313200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6146251200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6160762800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6177700800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6192212400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6209150400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      // The last entry, 6216836400, maps to 642815244000000000, the value GetNextDSTChange returns
      // for all late inputs. No entry follows it, while UtcToLocal keeps the 3 h shift past it.
      threshold = new TimeZoneThreshold(6216836400L, offsets);
      thresholds.Add(threshold);
      // The list is wrapped read-only. No other reference to it is kept here, so the returned
      // collection cannot be changed through this class.
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }
    /// <summary>
    /// Same double-checked pattern as GetUtcThresholds, but with its own lock and field, so the two
    /// lists are built independently.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
    {
      if (_localThresholds == null)
      {
        lock (_lockLocalObj)
        {
          // Re-checked under the lock so a list stored by a racing thread is not replaced.
          if (_localThresholds == null)
          {
            _localThresholds = InitializeLocalThresholds();
          }
        }
      }
      // Callers after the first share one collection instance.
      return _localThresholds;
    }
    /// <summary>
    /// The same spans as the UTC list, measured on the local scale: each value is a UTC threshold
    /// value plus an offset in force at that step. Entries with one offset cover local times that
    /// occur once. Entries with two offsets cover local times that occur twice, listing first the
    /// offset in force before the step. Skipped local times fall inside the single-offset entry
    /// before the jump, matching LocalToUtc's use of the 4 h shift there.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      var thresholds = new List<ITimeZoneThreshold>();
      var offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-13840, "LMT"));
      // 1546387200 = 1546401040 − 13840, the UTC threshold moved onto the local scale.
      var threshold = new TimeZoneThreshold(1546387200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-13840, "AMT"));
      // 2864505040 = 2864519440 − 14400: the local value at which the 4 h shift starts, where the
      // repeated 560 s window begins.
      threshold = new TimeZoneThreshold(2864505040L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-13840, "AMT"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 2864505600 = 2864519440 − 13840. Local times between 2864505040 and 2864505600 may carry
      // either offset; on the tick scale these are LocalToUtc's 609291930400000000 and
      // 609291936000000000.
      threshold = new TimeZoneThreshold(2864505600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 4157658000 = 4157668800 − 10800. Local times 4157654400 to 4157658000 never occur, yet
      // they sit in this PYT4 entry.
      threshold = new TimeZoneThreshold(4157658000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYT3"));
      // 4204911600 = 4204926000 − 14400, the start of the repeated hour; 4204911600 + 58064688000
      // = 62269599600 s, which is LocalToUtc's bound 622695996000000000.
      threshold = new TimeZoneThreshold(4204911600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYT3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // The repeated hour ends at 4204915200 = 4204926000 − 10800. PYT3 is listed first, the same
      // side LocalToUtc picks for these times.
      threshold = new TimeZoneThreshold(4204915200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 4233772800 = 4233787200 − 14400. The offset is unchanged across this step, so there is no
      // gap or overlap and the entry holds a single offset.
      threshold = new TimeZoneThreshold(4233772800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 4252266000 = 4252276800 − 10800, a forward step, so the skipped hour below it stays in
      // this PYT4 entry.
      threshold = new TimeZoneThreshold(4252266000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      // 4265391600 = 4265406000 − 14400, where the next repeated hour starts.
      threshold = new TimeZoneThreshold(4265391600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 4265395200 = 4265406000 − 10800. The two-entry pattern for backward steps and the single
      // entry for forward steps repeat from here to the end of the method.
      threshold = new TimeZoneThreshold(4265395200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 4283888400 = 4283899200 − 10800, a forward step on the local scale.
      threshold = new TimeZoneThreshold(4283888400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4296927600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4296931200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4315424400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4328463600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4328467200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4346960400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4362678000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4362681600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4378496400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4394300400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4394304000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4410118800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4425836400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4425840000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4441654800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4457372400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4457376000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4473190800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4488908400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4488912000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4504726800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4520530800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4520534400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4536349200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4552066800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4552070400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4567885200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4583602800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4583606400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4599421200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4615138800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4615142400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4630957200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4646761200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4646764800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4662579600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4678297200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4678300800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4695930000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4709833200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4709836800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4725651600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4741369200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4741372800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4757619600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4770313200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 4770316800 = 4770327600 − 10800 closes a repeated hour that began at 4770313200 =
      // 4770327600 − 14400.
      threshold = new TimeZoneThreshold(4770316800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4789155600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4804441200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4804444800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4820346000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4833212400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4833216000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4851882000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4864662000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4864665600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4883418000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4896543600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4896547200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4915472400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4927561200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4927564800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4946922000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4959615600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4959619200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4978371600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(4991670000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(4991673600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5009821200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5023119600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5023123200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5041270800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5054569200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5054572800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5073325200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5089042800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5089046400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5101750800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5120492400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5120496000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5133805200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5151942000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5151945600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5168883600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5181577200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5181580800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5200333200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5213026800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5213030400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5231782800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5244476400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5244480000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5263837200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5275926000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5275929600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5295286800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5307375600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5307379200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5326736400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5341849200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5341852800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5356976400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5373298800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5373302400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5388426000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5404748400L, offsets);
      // Values near 5404752000 follow the same rule: 5404748400 and 5404752000 are 5404762800
      // minus 14400 and minus 10800.
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5404752000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5420480400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5434988400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5434992000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5451930000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5466438000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5466441600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5483379600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5497887600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5497891200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5514829200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5529942000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5529945600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5546278800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5561391600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5561395200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5577728400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5592841200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5592844800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5609782800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5624290800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5624294400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5641232400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5655740400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5655744000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5672682000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5687794800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5687798400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5704131600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5719244400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5719248000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5735581200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5750694000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5750697600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5767030800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5782143600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5782147200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5799085200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5813593200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5813596800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5830534800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5845042800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5845046400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5861984400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5877097200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5877100800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5893434000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5908546800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5908550400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5924883600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5939996400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5940000000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5956938000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(5971446000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5971449600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(5988387600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6002895600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6002899200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6019837200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6034950000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6034953600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6051286800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6066399600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6066403200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6082736400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6097849200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6097852800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6114186000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6129298800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6129302400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6146240400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6160748400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      threshold = new TimeZoneThreshold(6160752000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 6177690000 = 6177700800 − 10800, a forward step.
      threshold = new TimeZoneThreshold(6177690000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      threshold = new TimeZoneThreshold(6192198000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 6192201600 = 6192212400 − 10800 ends the last repeated hour in the list, which began at
      // 6192198000 = 6192212400 − 14400.
      threshold = new TimeZoneThreshold(6192201600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "PYT4"));
      // 6209139600 = 6209150400 − 10800; on the tick scale this is LocalToUtc's last bound,
      // 642738276000000000.
      threshold = new TimeZoneThreshold(6209139600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-10800, "PYST3"));
      // 6216825600 = 6216836400 − 10800, the local counterpart of the final UTC entry.
      threshold = new TimeZoneThreshold(6216825600L, offsets);
      thresholds.Add(threshold);
      // Wrapped read-only in the same way as the UTC list.
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }
    /// <summary>
    /// Created lazily with the same double-checked locking as the two threshold lists, under its
    /// own lock object.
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
              // The info object receives this converter, so any threshold data it needs can come
              // through the provider methods above.
              _infoObj = new TimeZoneThresholdInfo(this);
            }
          }
        }
        // Returns the same instance on every read after the first.
        return _infoObj;
      }
    }
  }
}
