/*
 * Converts instants between UTC and the wall-clock time of a single zone, and exposes that zone's
 * transitions as threshold lists. UtcToLocal, LocalToUtc and GetNextDSTChange each walk a
 * hard-coded tree of tick comparisons and apply a constant offset, so they read no fields and take
 * no locks. GetNextDSTChange first sends any non-UTC input through LocalToUtc. The same
 * transitions are also built as two lists of threshold objects, one keyed by UTC seconds and one
 * by local seconds, each created on first request behind its own lock and then reused;
 * ThresholdInfo wraps the instance in the same lazy way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace DorroRio.TimeZone
{
  
  /// <summary>
  /// Both interfaces are implemented explicitly, so the three conversion methods, the two threshold
  /// getters and ThresholdInfo can only be reached through an ITimeConverter or
  /// ITimeZoneThresholdInfoProvider reference, while TimeZoneId and TimeZoneName are ordinary
  /// public properties of the class. The conversion methods touch no fields. The only mutable
  /// fields are three lazily filled caches, each assigned at most once under its own lock and only
  /// read after that.
  /// </summary>
  internal sealed class Converter2 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    /// <summary>
    /// One of three separate lock objects, one per cache. Because they differ, a thread building
    /// the UTC list never blocks a thread building the local list or the info object. This one is
    /// entered only inside GetUtcThresholds, and only while _utcThresholds is still null.
    /// </summary>
    private readonly object _lockUtcObj = new object();
    /// <summary>
    /// Lock for _localThresholds, entered only by GetLocalThresholds while that field is still
    /// null. It is private and readonly, so no outside code can lock on it and contend with the
    /// lazy build.
    /// </summary>
    private readonly object _lockLocalObj = new object();
    /// <summary>
    /// Lock for _infoObj. Once the info object exists, the ThresholdInfo getter returns without
    /// ever entering it.
    /// </summary>
    private readonly object _lockInfoObj = new object();

    /// <summary>
    /// Null until GetUtcThresholds first completes; from then on it points at the read-only UTC
    /// list for the life of the instance and is never cleared, which is what lets the getter's
    /// first, unlocked null check skip the lock. If InitializeUtcThresholds throws, the field stays
    /// null and the next call tries again.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
    /// <summary>
    /// Cache for the local-time list, with the same null-until-built rule as _utcThresholds. The
    /// list it ends up holding includes the entries that carry two offsets for repeated local
    /// hours.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
    /// <summary>
    /// Cached info object, built from this instance on the first ThresholdInfo read and handed back
    /// unchanged on every later read.
    /// </summary>
    private TimeZoneThresholdInfo _infoObj = null;

    /// <summary>
    /// Identifier as a fixed literal, so every call on every instance returns the same string.
    /// </summary>
    public string TimeZoneId { get { return ("2"); } }
    /// <summary>
    /// Zone name as a fixed literal. No member of this class reads it: the conversions depend only
    /// on the tick constants below, so editing this string changes none of their results.
    /// </summary>
    public string TimeZoneName { get { return ("America/Anchorage"); } }


    #region Thresholds Logic


    /// <summary>
    /// Picks the range that holds utc.Ticks and applies that range's constant offset, returning a
    /// value marked DateTimeKind.Unspecified; DateTimeKind.Local would make framework calls such as
    /// ToUniversalTime treat the result as host-machine time rather than this zone's time. The
    /// argument's Kind is not checked, so Local or Unspecified input is read as UTC. Only ticks
    /// below 589102343760000000 get a positive offset, and every other range subtracts no more than
    /// 10 h, so for any valid DateTime the result stays within the DateTime range and the
    /// constructor does not throw.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      // Only the tick count is read. The whole method compares raw 100-nanosecond ticks against
      // constants, so a DateTime of any Kind takes exactly the same path.
      var ticks = utc.Ticks;
      // Each bound is a UTC threshold from InitializeUtcThresholds plus 58064688000 s, times
      // 10,000,000 ticks per second; this one, 635190696000000000, is threshold 5454381600. The
      // outer tests pick a block and each block holds a short chain of further tests, so a lookup
      // runs a small nested set of comparisons instead of stepping through every range in order.
      if (ticks < (635190696000000000L))
      {
        // Everything before 621141264000000000 (threshold 4049438400) is settled in this first
        // inner block: the two offsets that are not whole hours, then a run of 10 h and 9 h
        // ranges.
        if (ticks < (621141264000000000L))
        {
          // The bound 589102343760000000 is threshold 845546376 in tick form, (845546376 +
          // 58064688000) × 10,000,000. Ticks below it are the only ones this method moves forward
          // in time.
          if (ticks < (589102343760000000L))
          {
            // 504240000000 ticks is 50424 s, that is +14 h 0 min 24 s, the offset the UTC list
            // attaches to its first entry 845546376. The addition cannot overflow because the
            // input here is below 589102343760000000. Example: utc ticks 0 (DateTime.MinValue)
            // gives local ticks 504240000000.
            return (new DateTime(ticks + (504240000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (599466455760000000L))
          {
            // 359760000000 ticks is 35976 s, that is 9 h 59 min 36 s, the offset listed at
            // threshold 1881957576, whose tick form 599466455760000000 bounds this range. Crossing
            // 589102343760000000 therefore moves the local clock back by 50424 + 35976 = 86400 s,
            // exactly one day, so a whole day of local times comes out of this method twice.
            return (new DateTime(ticks - (359760000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (612520200000000000L))
          {
            // From here on the offsets are whole hours: 360000000000 ticks is 36000 s, that is 10
            // h. Entering this range at 599466455760000000 changes the offset by only 24 s, from
            // 35976 to 36000 s, so 24 seconds of local time repeat there. The range ends at
            // 612520200000000000 (threshold 3187332000).
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (612553968000000000L))
          {
            // Same 10 h as the range before it. Thresholds 3187332000 and 3190708800 are both
            // listed as -36000, so the test that splits them at 612520200000000000 does not change
            // the result. This range ends at 612553968000000000, the tick form of 3190708800.
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (613662012000000000L))
          {
            // 324000000000 ticks is 9 h. Crossing 612553968000000000 moves local time forward one
            // hour, so local values from 612553608000000000 up to 612553644000000000 never come
            // out of this method. The range ends at 613662012000000000 (threshold 3301513200).
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (613702188000000000L))
          {
            // Still 9 h. Threshold 3305530800, whose tick form 613702188000000000 ends this range,
            // carries -32400 like 3301513200 before it, only under another label, so two adjacent
            // ranges return the same value.
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (613782504000000000L))
          {
            // Back to 10 h, up to 613782504000000000 (threshold 3313562400). Stepping from 9 h to
            // 10 h at 613702188000000000 repeats the local hour 613701828000000000 to
            // 613701864000000000, which LocalToUtc tests as a window of its own.
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (620487144000000000L))
          {
            // 10 h again, up to 620487144000000000 (threshold 3984026400, also -36000). This is
            // another bound with the same offset on both sides.
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else
          {
            // This last range of the block spans two list entries, 4039408800 and 4049438400, both
            // -36000. No test separates them, and 621040968000000000, the tick form of 4039408800,
            // is not a bound anywhere in this method, so ranges here do not map one-to-one onto
            // list entries.
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
        }
        else if (ticks < (622623024000000000L))
        {
          // Second block, 621141264000000000 to 622623024000000000 (thresholds 4049438400 to
          // 4197614400), alternating 9 h and 10 h. In this block each bound is a list threshold
          // and the offset returned below it is the one listed there, so a value exactly on a
          // bound already gets the next range's offset. This first 9 h range lasts 157212000000000
          // ticks, about 182 days.
          if (ticks < (621298476000000000L))
          {
            // Example: utc ticks 621200000000000000 is not below 621141264000000000 but is below
            // 622623024000000000 and 621298476000000000, so it lands here and gives local
            // 621200000000000000 - 324000000000 = 621199676000000000.
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (621455760000000000L))
          {
            // 10 h up to 621455760000000000 (threshold 4080888000). Leaving the 9 h range above at
            // 621298476000000000 repeats the local hour from 621298116000000000 to
            // 621298152000000000.
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (621612972000000000L))
          {
            // 9 h up to 621612972000000000 (threshold 4096609200). Entering it at
            // 621455760000000000 skips local 621455400000000000 up to 621455436000000000, both of
            // which are bounds in LocalToUtc.
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (621770256000000000L))
          {
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (621933516000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (622090800000000000L))
          {
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (622248012000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (622405296000000000L))
          {
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (622562508000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else
          {
            // Last 10 h range of this block, up to 622623024000000000 (threshold 4197614400). It
            // lasts only 622623024000000000 - 622562508000000000 = 60516000000000 ticks, about 70
            // days, so range lengths here follow the list's spacing rather than a fixed period.
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
        }
        else if (ticks < (624298320000000000L))
        {
          // Third block, 622623024000000000 to 624298320000000000 (thresholds 4197614400 to
          // 4365144000), with the same 9 h / 10 h alternation.
          if (ticks < (622877004000000000L))
          {
            // 9 h up to 622877004000000000 (threshold 4223012400). This range is 253980000000000
            // ticks, about 294 days, the longest 9 h range so far.
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (622979856000000000L))
          {
            // 10 h up to 622979856000000000 (threshold 4233297600), 102852000000000 ticks, about
            // 119 days.
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (623191500000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (623348784000000000L))
          {
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (623512044000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (623663280000000000L))
          {
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (623826540000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (623983824000000000L))
          {
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (624141036000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else
          {
            // Last 10 h range of the third block, up to 624298320000000000 (threshold 4365144000).
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
        }
        else if (ticks < (625746276000000000L))
        {
          // Fourth block, 624298320000000000 to 625746276000000000, still alternating 9 h and 10 h
          // until its final ranges.
          if (ticks < (624455532000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (624612816000000000L))
          {
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (624770028000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (624927312000000000L))
          {
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (625084524000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (625241808000000000L))
          {
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (625405068000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (625556304000000000L))
          {
            // 10 h up to 625556304000000000 (threshold 4490942400). This is the last 10 h range in
            // the method: every later range subtracts 9 h or 8 h.
            return (new DateTime(ticks - (360000000000L), DateTimeKind.Unspecified));
          }
          else
          {
            // 9 h from 625556304000000000 to 625746276000000000. List entries 4507268400 and
            // 4509939600 both fall in this span and both carry -32400, so nothing splits it, and
            // 625719564000000000, the tick form of 4507268400, is not a bound.
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
        }
        else if (ticks < (627298056000000000L))
        {
          // Fifth block, 625746276000000000 to 627298056000000000, where the pair of offsets
          // becomes 9 h and 8 h.
          if (ticks < (625876812000000000L))
          {
            // Still 9 h across the block bound 625746276000000000 (threshold 4509939600, -32400),
            // up to 625876812000000000 (threshold 4522993200, also -32400). The block split falls
            // where only the listed label changes.
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (626034024000000000L))
          {
            // 288000000000 ticks is 8 h. Crossing 625876812000000000 moves local time forward one
            // hour, so local values from 625876488000000000 up to 625876524000000000 are never
            // produced; LocalToUtc still accepts them and converts them with 9 h.
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (626191308000000000L))
          {
            // 9 h up to 626191308000000000 (threshold 4554442800). At 626034024000000000 the clock
            // goes back one hour, so local values from 626033700000000000 up to 626033736000000000
            // come out twice, once from each side of that bound.
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (626348520000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (626505804000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (626663016000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (626802156000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (626977512000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (627116652000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else
          {
            // Last 8 h range of the fifth block, up to 627298056000000000 (threshold 4665117600).
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
        }
        else if (ticks < (628876584000000000L))
        {
          // Sixth block, 627298056000000000 to 628876584000000000 (threshold 4822970400). The
          // range lengths change here compared with the even split of the fifth block.
          if (ticks < (627431148000000000L))
          {
            // 9 h up to 627431148000000000, a range of 133092000000000 ticks, about 154 days.
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (627612552000000000L))
          {
            // 8 h up to 627612552000000000, 181404000000000 ticks, about 210 days. The 9 h / 8 h
            // ranges keep roughly this split through the following blocks.
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (627745644000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (627927048000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (628066188000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (628241544000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (628380684000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (628556040000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (628695180000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
        }
        else if (ticks < (630449064000000000L))
        {
          // Seventh block, 628876584000000000 to 630449064000000000 (threshold 4980218400),
          // alternating 9 h and 8 h.
          if (ticks < (629009676000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (629191080000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (629324172000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (629505576000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (629644716000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (629820072000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (629959212000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (630134568000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (630273708000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
        }
        else if (ticks < (632027592000000000L))
        {
          // Eighth block, 630449064000000000 to 632027592000000000 (threshold 5138071200).
          if (ticks < (630588204000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (630769608000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (630902700000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (631084104000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (631217196000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (631398600000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (631537740000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (631713096000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (631852236000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
        }
        else if (ticks < (633612168000000000L))
        {
          // Ninth block, 632027592000000000 to 633612168000000000 (threshold 5296528800).
          if (ticks < (632166732000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (632348136000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (632481228000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (632662632000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (632795724000000000L))
          {
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (632977128000000000L))
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (633092076000000000L))
          {
            // 9 h up to 633092076000000000 (threshold 5244519600). This range is 114948000000000
            // ticks, about 133 days, shorter than the earlier 9 h ranges.
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (633297672000000000L))
          {
            // 8 h up to 633297672000000000 (threshold 5265079200), about 238 days. The 9 h ranges
            // after it run about 126 days, and that split holds to the end of the method.
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
          else if (ticks < (633406572000000000L))
          {
            // 9 h up to 633406572000000000 (threshold 5275969200), 108900000000000 ticks, about
            // 126 days.
            return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
          }
          else
          {
            return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
          }
        }
        else if (ticks < (633721068000000000L))
        {
          // After the ninth block this chain tests single ranges directly at this level, without a
          // further inner block, up to 635190696000000000. Here: 9 h from 633612168000000000 to
          // 633721068000000000 (threshold 5307418800).
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (633926664000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (634041612000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (634247208000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (634356108000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (634561704000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (634670604000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (634876200000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (634985100000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else
        {
          // Last range below the top-level split: 8 h from 634985100000000000 (threshold
          // 5433822000) up to 635190696000000000.
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
      }
      else if (ticks < (636769224000000000L))
      {
        // Top-level ranges from 635190696000000000 to 636769224000000000 (threshold 5612234400),
        // again 9 h and 8 h in turn.
        if (ticks < (635299596000000000L))
        {
          // Example: utc ticks 635200000000000000 lies between 635190696000000000 and
          // 635299596000000000 and gives local 635200000000000000 - 324000000000 =
          // 635199676000000000.
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (635505192000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (635614092000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (635819688000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (635934636000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (636140232000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (636249132000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (636454728000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (636563628000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
      }
      else if (ticks < (638347752000000000L))
      {
        // Block from 636769224000000000 to 638347752000000000 (threshold 5770087200).
        if (ticks < (636878124000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (637083720000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (637192620000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (637398216000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (637513164000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (637718760000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (637827660000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (638033256000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (638142156000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
      }
      else if (ticks < (639926280000000000L))
      {
        // Block from 638347752000000000 to 639926280000000000 (threshold 5927940000).
        if (ticks < (638456652000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (638662248000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (638771148000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (638976744000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (639085644000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (639291240000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (639406188000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (639611784000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (639720684000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
      }
      else if (ticks < (641504808000000000L))
      {
        // Block from 639926280000000000 to 641504808000000000 (threshold 6085792800), the last
        // inner block.
        if (ticks < (640035180000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (640240776000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (640349676000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (640555272000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (640664172000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (640869768000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (640984716000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (641190312000000000L))
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
        else if (ticks < (641299212000000000L))
        {
          return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
        }
        else
        {
          return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
        }
      }
      else if (ticks < (641613708000000000L))
      {
        // From 641504808000000000 on, the top-level chain itself tests the remaining ranges one by
        // one.
        return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
      }
      else if (ticks < (641819304000000000L))
      {
        return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
      }
      else if (ticks < (641928204000000000L))
      {
        return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
      }
      else if (ticks < (642133800000000000L))
      {
        return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
      }
      else if (ticks < (642242700000000000L))
      {
        return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
      }
      else if (ticks < (642448296000000000L))
      {
        return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
      }
      else if (ticks < (642557196000000000L))
      {
        return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
      }
      else if (ticks < (642762792000000000L))
      {
        // Last 8 h range, ending at 642762792000000000 (threshold 6211591200).
        return (new DateTime(ticks - (288000000000L), DateTimeKind.Unspecified));
      }
      else
      {
        // Every utc value at or after 642762792000000000 gets 9 h, with no upper bound. The UTC
        // list's final entry, 6216858000 (tick form 642815460000000000), is also -32400, so
        // nothing past it is told apart here.
        return (new DateTime(ticks - (324000000000L), DateTimeKind.Unspecified));
      }
    }

    /// <summary>
    /// Inverse of UtcToLocal: finds the local range holding local.Ticks and adds back that range's
    /// offset, returning a value marked DateTimeKind.Utc, whatever Kind the input had. Its bounds
    /// are the local thresholds from InitializeLocalThresholds in tick form, (seconds +
    /// 58064688000) × 10,000,000. Local times skipped by a forward change still get the offset from
    /// before the change, and the one-hour repeated windows tested here get the first offset listed
    /// for them, which gives the earlier of the two UTC instants.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      // Only the tick count is used, so a value that came out of UtcToLocal as Unspecified
      // converts exactly like one built as Local.
      var ticks = local.Ticks;
      // Top-level split at 630448776000000000, local threshold 4980189600, the end of a
      // repeated-hour window. The outer tests pick a block and the inner chains pick the range.
      if (ticks < (630448776000000000L))
      {
        // Everything before 621040608000000000 (local threshold 4039372800) is handled here: the
        // two offsets that are not whole hours, then the first 10 h and 9 h ranges.
        if (ticks < (621040608000000000L))
        {
          // A result below zero ticks is clamped to DateTime.MinValue.
          if (ticks < (589101984000000000L))
          {
            // Example: local ticks 100000000000 gives 100000000000 - 504240000000 = -404240000000,
            // so Math.Max yields 0. UtcToLocal of that result returns 504240000000, not the input,
            // because local times in the first 50424 s have no UTC instant at or above zero ticks.
            return (new DateTime(Math.Max(ticks - (504240000000L), 0L), DateTimeKind.Utc));
          }
          else if (ticks < (599466095760000000L))
          {
            // Adds 35976 s. Local values from 589101984000000000 up to 589102848000000000, one day
            // or 864000000000 ticks, occur twice; this branch maps all of them with the offset
            // from after the change, which gives the later of the two UTC instants.
            return (new DateTime(ticks + (359760000000L), DateTimeKind.Utc));
          }
          else if (ticks < (612519840000000000L))
          {
            // 10 h up to 612519840000000000 (local threshold 3187296000 = 3187332000 - 36000). The
            // 24 s from 599466095760000000 to 599466096000000000 occur twice in local time and are
            // also mapped here with 10 h, giving the later instant.
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (612553644000000000L))
          {
            // Also 10 h, up to 612553644000000000 (local threshold 3190676400). This includes the
            // hour 612553608000000000 to 612553644000000000 that UtcToLocal never produces, so
            // those local times map to UTC between 612553968000000000 and 612554004000000000,
            // after the forward change.
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (613661688000000000L))
          {
            // 9 h up to 613661688000000000 (local threshold 3301480800 = 3301513200 - 32400).
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (613701828000000000L))
          {
            // 9 h up to 613701828000000000 (local threshold 3305494800 = 3305530800 - 36000),
            // where the repeated hour begins.
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (613701864000000000L))
          {
            // The one-hour window 613701828000000000 to 613701864000000000, whose local entry
            // 3305498400 lists -32400 first and -36000 second. It keeps 9 h, which gives the
            // earlier of the two UTC instants that share each of these local times.
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (613782144000000000L))
          {
            // 10 h from the end of that window up to 613782144000000000 (local threshold
            // 3313526400).
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else
          {
            // 10 h through to 621040608000000000. Local entries 3983990400 (tick form
            // 620486784000000000) and 4039372800 both carry -36000, so no test separates them.
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (622090476000000000L))
        {
          // Block from 621040608000000000 to 622090476000000000 (local thresholds 4039372800 to
          // 4144359600). Each one-hour step back in this block has its own window test; the first
          // bound, 621140940000000000, is local threshold 4049406000 = 4049438400 - 32400.
          if (ticks < (621140940000000000L))
          {
            // Local values from 621140904000000000 up to 621140940000000000 form the hour
            // UtcToLocal skips. This branch still adds 10 h, so they map past 621141264000000000
            // and come back through UtcToLocal one hour later than they went in.
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (621298116000000000L))
          {
            // 9 h up to 621298116000000000 (local threshold 4065123600 = 4065159600 - 36000).
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (621298152000000000L))
          {
            // Repeated hour 621298116000000000 to 621298152000000000 (two-offset entry
            // 4065127200), again resolved with 9 h, the earlier instant.
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (621455436000000000L))
          {
            // 10 h up to 621455436000000000 (local threshold 4080855600).
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (621612612000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (621612648000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (621769932000000000L))
          {
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (621933156000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (621933192000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            // 10 h up to 622090476000000000 (local threshold 4144359600), the end of this block.
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (623191140000000000L))
        {
          // Block from 622090476000000000 to 623191140000000000 (local threshold 4254426000), with
          // the same 9 h, window, 10 h pattern.
          if (ticks < (622247652000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (622247688000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (622404972000000000L))
          {
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (622562148000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (622562184000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (622622700000000000L))
          {
            // 10 h up to 622622700000000000 (local threshold 4197582000 = 4197614400 - 32400).
            // This is the short 10 h stretch that matches UtcToLocal's range ending at
            // 622623024000000000.
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (622876644000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (622876680000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (622979532000000000L))
          {
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else
          {
            // 9 h from 622979532000000000 up to 623191140000000000 (local threshold 4254426000).
            // The window after it is the first test of the next block.
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (624140712000000000L))
        {
          // Block from 623191140000000000 to 624140712000000000. Its first test, below
          // 623191176000000000, is the repeated hour listed by entry 4254429600.
          if (ticks < (623191176000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (623348460000000000L))
          {
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (623511684000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (623511720000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (623662956000000000L))
          {
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (623826180000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (623826216000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (623983500000000000L))
          {
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else
          {
            // 9 h up to 624140712000000000 (local threshold 4349379600).
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (625241484000000000L))
        {
          // Block from 624140712000000000 to 625241484000000000 (local threshold 4459460400). The
          // first range, up to 624297996000000000, adds 10 h.
          if (ticks < (624297996000000000L))
          {
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (624455172000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (624455208000000000L))
          {
            // Repeated hour 624455172000000000 to 624455208000000000 (entry 4380832800), kept at 9
            // h.
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (624612492000000000L))
          {
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (624769668000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (624769704000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (624926988000000000L))
          {
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (625084164000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (625084200000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (626348196000000000L))
        {
          // Block from 625241484000000000 to 626348196000000000, where the offsets change from 9 h
          // / 10 h to 9 h / 8 h.
          if (ticks < (625404708000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (625404744000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (625555980000000000L))
          {
            // 10 h up to 625555980000000000 (local threshold 4490910000). This is the last range
            // that adds 10 h; every later range adds 9 h or 8 h.
            return (new DateTime(ticks + (360000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (625719240000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (625745952000000000L))
          {
            // 9 h up to 625745952000000000 (local threshold 4509907200). As in UtcToLocal,
            // consecutive ranges share one offset here because only the listed label changes.
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (625876524000000000L))
          {
            // 9 h up to 625876524000000000 (local threshold 4522964400 = 4522993200 - 28800).
            // Example in the skipped hour: local 625876506000000000 + 324000000000 =
            // 625876830000000000, and UtcToLocal turns that into 625876542000000000, one hour
            // (36000000000 ticks) later than the input.
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (626033700000000000L))
          {
            // 8 h up to 626033700000000000 (local threshold 4538682000 = 4538714400 - 32400).
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (626033736000000000L))
          {
            // Repeated hour 626033700000000000 to 626033736000000000 (entry 4538685600, -28800
            // listed first). Example: local 626033718000000000 + 288000000000 =
            // 626034006000000000; adding 9 h instead would give 626034042000000000. UtcToLocal
            // maps both back to 626033718000000000, so this branch picks the earlier one.
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (626191020000000000L))
          {
            // 9 h up to 626191020000000000 (local threshold 4554414000).
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            // 8 h up to 626348196000000000. The window that follows is tested first in the next
            // block.
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (627297768000000000L))
        {
          // Block from 626348196000000000 to 627297768000000000 (local 4665088800, a two-offset
          // entry). Its last 8 h branch also covers the window 627297732000000000 to
          // 627297768000000000, so that window gets 8 h without a test of its own.
          if (ticks < (626348232000000000L))
          {
            // Repeated hour 626348196000000000 to 626348232000000000 (entry 4570135200), 8 h.
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (626505516000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (626662692000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (626662728000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (626801868000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (626977188000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (626977224000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (627116364000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (628380396000000000L))
        {
          // Block from 627297768000000000 to 628380396000000000 (local threshold 4773351600). It
          // starts with a 9 h range up to 627430860000000000 (local 4678398000).
          if (ticks < (627430860000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (627612228000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (627612264000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (627745356000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (627926724000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (627926760000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (628065900000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (628241220000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (628241256000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (629505252000000000L))
        {
          // Block from 628380396000000000 to 629505252000000000 (local threshold 4885837200). The
          // window 629505252000000000 to 629505288000000000 is tested right after, at this chain's
          // own level.
          if (ticks < (628555716000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (628555752000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (628694892000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (628876260000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (628876296000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (629009388000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (629190756000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (629190792000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (629323884000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (629505288000000000L))
        {
          // Repeated hour 629505252000000000 to 629505288000000000 (entry 4885840800), 8 h.
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (629644428000000000L))
        {
          return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (629819748000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (629819784000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (629958924000000000L))
        {
          return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (630134244000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (630134280000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (630273420000000000L))
        {
          return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
        }
        else
        {
          // 8 h from 630273420000000000 up to the top-level split 630448776000000000. This covers
          // the AKDT range and the window ending at local entry 4980189600.
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
      }
      else if (ticks < (640984428000000000L))
      {
        // Second top-level part, from 630448776000000000 to 640984428000000000 (local threshold
        // 6033754800), split into blocks of about ten tests.
        if (ticks < (631537452000000000L))
        {
          // 9 h up to 630587916000000000 (local threshold 4994103600), right after the window that
          // closed the first part.
          if (ticks < (630587916000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (630769284000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (630769320000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (630902412000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (631083780000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (631083816000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (631216908000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (631398276000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (631398312000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (632662308000000000L))
        {
          // Block from 631537452000000000 to 632662308000000000 (local threshold 5201542800).
          if (ticks < (631712772000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (631712808000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (631851948000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (632027268000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (632027304000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (632166444000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (632347812000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (632347848000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (632480940000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (633611880000000000L))
        {
          // Block from 632662308000000000 to 633611880000000000 (local 5296500000, a two-offset
          // entry).
          if (ticks < (632662344000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (632795436000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (632976804000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (632976840000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (633091788000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (633297348000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (633297384000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (633406284000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (634670316000000000L))
        {
          // Block from 633611880000000000 to 634670316000000000 (local threshold 5402343600).
          if (ticks < (633720780000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (633926340000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (633926376000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (634041324000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (634246884000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (634246920000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (634355820000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (634561380000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (634561416000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (635819364000000000L))
        {
          // Block from 634670316000000000 to 635819364000000000 (local threshold 5517248400).
          if (ticks < (634875876000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (634875912000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (634984812000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (635190372000000000L))
          {
            // Example: local 635000000000000000 falls below 635190372000000000 and gives
            // 635000288000000000. UtcToLocal sends that through its range starting at
            // 634985100000000000 and subtracts 8 h, returning 635000000000000000 unchanged.
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (635190408000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (635299308000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (635504868000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (635504904000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (635613804000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (636768936000000000L))
        {
          // Block from 635819364000000000 to 636768936000000000 (local 5612205600, a two-offset
          // entry).
          if (ticks < (635819400000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (635934348000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (636139908000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (636139944000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (636248844000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (636454404000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (636454440000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (636563340000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (637827372000000000L))
        {
          // Block from 636768936000000000 to 637827372000000000 (local threshold 5718049200).
          if (ticks < (636877836000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (637083396000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (637083432000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (637192332000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (637397892000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (637397928000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (637512876000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (637718436000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (637718472000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (638976420000000000L))
        {
          // Block from 637827372000000000 to 638976420000000000 (local threshold 5832954000).
          if (ticks < (638032932000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (638032968000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (638141868000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (638347428000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (638347464000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (638456364000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (638661924000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (638661960000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (638770860000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (639925992000000000L))
        {
          // Block from 638976420000000000 to 639925992000000000 (local 5927911200, a two-offset
          // entry).
          if (ticks < (638976456000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (639085356000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (639290916000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (639290952000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (639405900000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (639611460000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (639611496000000000L))
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
          else if (ticks < (639720396000000000L))
          {
            return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
          }
        }
        else if (ticks < (640034892000000000L))
        {
          // From here to 640984428000000000 the ranges are tested one by one at this level; this
          // one adds 9 h up to 640034892000000000.
          return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (640240452000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (640240488000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (640349388000000000L))
        {
          return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (640554948000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (640554984000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (640663884000000000L))
        {
          return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (640869444000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (640869480000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else
        {
          return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
        }
      }
      else if (ticks < (642133476000000000L))
      {
        // Third top-level part, from 640984428000000000 to 642133476000000000 (local threshold
        // 6148659600).
        if (ticks < (641189988000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (641190024000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (641298924000000000L))
        {
          return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (641504484000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (641504520000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (641613420000000000L))
        {
          return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (641818980000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (641819016000000000L))
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
        else if (ticks < (641927916000000000L))
        {
          return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
        }
        else
        {
          return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
        }
      }
      else if (ticks < (642133512000000000L))
      {
        // Repeated hour 642133476000000000 to 642133512000000000 (entry 6148663200), 8 h.
        return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
      }
      else if (ticks < (642242412000000000L))
      {
        return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
      }
      else if (ticks < (642447972000000000L))
      {
        return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
      }
      else if (ticks < (642448008000000000L))
      {
        return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
      }
      else if (ticks < (642556908000000000L))
      {
        return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
      }
      else if (ticks < (642762468000000000L))
      {
        return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
      }
      else if (ticks < (642762504000000000L))
      {
        return (new DateTime(ticks + (288000000000L), DateTimeKind.Utc));
      }
      else
      {
        // Every local value at or after 642762504000000000 adds 9 h, with no upper bound. Within 9
        // h of DateTime.MaxValue the sum exceeds DateTime.MaxValue.Ticks and the DateTime
        // constructor throws ArgumentOutOfRangeException; no other range lies close enough to the
        // top for that.
        return (new DateTime(ticks + (324000000000L), DateTimeKind.Utc));
      }
    }

    /// <summary>
    /// Returns the first bound in its own table that is strictly later than the input, always
    /// marked DateTimeKind.Utc. Its values are UTC thresholds in tick form, the same constants
    /// UtcToLocal uses, but UtcToLocal bounds with the same offset on both sides, such as
    /// 612520200000000000 and 625746276000000000, are left out. The final fallback
    /// 642815460000000000 appears here but is no UtcToLocal bound.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      // Any Kind other than Utc, Local included, is taken as this zone's wall time, not
      // host-machine time. The cast is needed because LocalToUtc is an explicit interface member.
      // Example: Unspecified 626033718000000000 becomes 626034006000000000, whose next change is
      // 626034024000000000, 18000000000 ticks (30 minutes) later. Near DateTime.MaxValue the
      // conversion itself throws.
      if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);
      // From here the ticks are UTC, compared against the same kind of constants as in UtcToLocal.
      var ticks = current.Ticks;
      // Top-level split at 636249132000000000 (threshold 5560225200). Tests are strict, so an
      // input exactly on a bound returns the following bound: UTC 626034024000000000 fails the
      // test against itself and comes back as 626191308000000000.
      if (ticks < (636249132000000000L))
      {
        // First block: bounds up to 621933516000000000 (threshold 4128663600).
        if (ticks < (621933516000000000L))
        {
          if (ticks < (589102343760000000L))
          {
            // Before the first threshold, 589102343760000000, that threshold itself is the answer,
            // however early the input. DateTime.MinValue of any Kind ends here, since LocalToUtc
            // clamps it to zero ticks.
            return (new DateTime(589102343760000000L, DateTimeKind.Utc));
          }
          else if (ticks < (599466455760000000L))
          {
            // 599466455760000000 is where UtcToLocal's offset moves by 24 s, from 35976 to 36000
            // s. Small as that change is, it is kept as a bound.
            return (new DateTime(599466455760000000L, DateTimeKind.Utc));
          }
          else if (ticks < (612553968000000000L))
          {
            // Input from 599466455760000000 up to 612553968000000000 gets 612553968000000000
            // (threshold 3190708800). 612520200000000000 lies in between but has 10 h on both
            // sides, so it is never returned.
            return (new DateTime(612553968000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (613702188000000000L))
          {
            // 613702188000000000 (threshold 3305530800) comes next. 613662012000000000, a
            // UtcToLocal bound with 9 h on both sides, is not in this table.
            return (new DateTime(613702188000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (621141264000000000L))
          {
            // Input from 613702188000000000 to 621141264000000000 gets 621141264000000000.
            // UtcToLocal's bounds 613782504000000000 and 620487144000000000 in that span keep 10 h
            // on both sides and are skipped.
            return (new DateTime(621141264000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (621298476000000000L))
          {
            return (new DateTime(621298476000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (621455760000000000L))
          {
            return (new DateTime(621455760000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (621612972000000000L))
          {
            return (new DateTime(621612972000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (621770256000000000L))
          {
            return (new DateTime(621770256000000000L, DateTimeKind.Utc));
          }
          else
          {
            // Last bound of the first block: 621933516000000000 (threshold 4128663600).
            return (new DateTime(621933516000000000L, DateTimeKind.Utc));
          }
        }
        else if (ticks < (623512044000000000L))
        {
          // Second block, bounds from 621933516000000000 to 623512044000000000 (threshold
          // 4286516400).
          if (ticks < (622090800000000000L))
          {
            return (new DateTime(622090800000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (622248012000000000L))
          {
            return (new DateTime(622248012000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (622405296000000000L))
          {
            return (new DateTime(622405296000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (622562508000000000L))
          {
            return (new DateTime(622562508000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (622623024000000000L))
          {
            // 622623024000000000 (threshold 4197614400) ends UtcToLocal's short 10 h range of
            // about 70 days.
            return (new DateTime(622623024000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (622877004000000000L))
          {
            return (new DateTime(622877004000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (622979856000000000L))
          {
            return (new DateTime(622979856000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (623191500000000000L))
          {
            return (new DateTime(623191500000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (623348784000000000L))
          {
            return (new DateTime(623348784000000000L, DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(623512044000000000L, DateTimeKind.Utc));
          }
        }
        else if (ticks < (625084524000000000L))
        {
          // Third block, bounds from 623512044000000000 to 625084524000000000 (threshold
          // 4443764400).
          if (ticks < (623663280000000000L))
          {
            return (new DateTime(623663280000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (623826540000000000L))
          {
            return (new DateTime(623826540000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (623983824000000000L))
          {
            return (new DateTime(623983824000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (624141036000000000L))
          {
            return (new DateTime(624141036000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (624298320000000000L))
          {
            return (new DateTime(624298320000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (624455532000000000L))
          {
            return (new DateTime(624455532000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (624612816000000000L))
          {
            return (new DateTime(624612816000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (624770028000000000L))
          {
            return (new DateTime(624770028000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (624927312000000000L))
          {
            return (new DateTime(624927312000000000L, DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(625084524000000000L, DateTimeKind.Utc));
          }
        }
        else if (ticks < (626802156000000000L))
        {
          // Fourth block, bounds from 625084524000000000 to 626802156000000000 (threshold
          // 4615527600).
          if (ticks < (625241808000000000L))
          {
            return (new DateTime(625241808000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (625405068000000000L))
          {
            return (new DateTime(625405068000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (625556304000000000L))
          {
            // 625556304000000000 (threshold 4490942400) is where UtcToLocal leaves its last 10 h
            // range.
            return (new DateTime(625556304000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (625876812000000000L))
          {
            // Input from 625556304000000000 up to 625876812000000000 gets 625876812000000000.
            // UtcToLocal's bound 625746276000000000 in that span has 9 h on both sides and is
            // skipped.
            return (new DateTime(625876812000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (626034024000000000L))
          {
            // Example: UTC 626034006000000000 (the converted local value from the example above)
            // lands here and the answer is 626034024000000000.
            return (new DateTime(626034024000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (626191308000000000L))
          {
            // Input exactly 626034024000000000 reaches this branch and gets 626191308000000000.
            return (new DateTime(626191308000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (626348520000000000L))
          {
            return (new DateTime(626348520000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (626505804000000000L))
          {
            return (new DateTime(626505804000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (626663016000000000L))
          {
            return (new DateTime(626663016000000000L, DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(626802156000000000L, DateTimeKind.Utc));
          }
        }
        else if (ticks < (628380684000000000L))
        {
          // Fifth block, bounds from 626802156000000000 to 628380684000000000 (threshold
          // 4773380400).
          if (ticks < (626977512000000000L))
          {
            return (new DateTime(626977512000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (627116652000000000L))
          {
            return (new DateTime(627116652000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (627298056000000000L))
          {
            return (new DateTime(627298056000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (627431148000000000L))
          {
            return (new DateTime(627431148000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (627612552000000000L))
          {
            return (new DateTime(627612552000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (627745644000000000L))
          {
            return (new DateTime(627745644000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (627927048000000000L))
          {
            return (new DateTime(627927048000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (628066188000000000L))
          {
            return (new DateTime(628066188000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (628241544000000000L))
          {
            return (new DateTime(628241544000000000L, DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(628380684000000000L, DateTimeKind.Utc));
          }
        }
        else if (ticks < (629959212000000000L))
        {
          // Sixth block, bounds up to 629959212000000000 (threshold 4931233200).
          if (ticks < (628556040000000000L))
          {
            return (new DateTime(628556040000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (628695180000000000L))
          {
            return (new DateTime(628695180000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (628876584000000000L))
          {
            return (new DateTime(628876584000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (629009676000000000L))
          {
            return (new DateTime(629009676000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (629191080000000000L))
          {
            return (new DateTime(629191080000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (629324172000000000L))
          {
            return (new DateTime(629324172000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (629505576000000000L))
          {
            return (new DateTime(629505576000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (629644716000000000L))
          {
            return (new DateTime(629644716000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (629820072000000000L))
          {
            return (new DateTime(629820072000000000L, DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(629959212000000000L, DateTimeKind.Utc));
          }
        }
        else if (ticks < (631537740000000000L))
        {
          // Seventh block, bounds up to 631537740000000000 (threshold 5089086000).
          if (ticks < (630134568000000000L))
          {
            return (new DateTime(630134568000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (630273708000000000L))
          {
            return (new DateTime(630273708000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (630449064000000000L))
          {
            return (new DateTime(630449064000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (630588204000000000L))
          {
            return (new DateTime(630588204000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (630769608000000000L))
          {
            return (new DateTime(630769608000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (630902700000000000L))
          {
            return (new DateTime(630902700000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (631084104000000000L))
          {
            return (new DateTime(631084104000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (631217196000000000L))
          {
            return (new DateTime(631217196000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (631398600000000000L))
          {
            return (new DateTime(631398600000000000L, DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(631537740000000000L, DateTimeKind.Utc));
          }
        }
        else if (ticks < (633092076000000000L))
        {
          // Eighth block, bounds up to 633092076000000000 (threshold 5244519600).
          if (ticks < (631713096000000000L))
          {
            return (new DateTime(631713096000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (631852236000000000L))
          {
            return (new DateTime(631852236000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (632027592000000000L))
          {
            return (new DateTime(632027592000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (632166732000000000L))
          {
            return (new DateTime(632166732000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (632348136000000000L))
          {
            return (new DateTime(632348136000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (632481228000000000L))
          {
            return (new DateTime(632481228000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (632662632000000000L))
          {
            return (new DateTime(632662632000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (632795724000000000L))
          {
            return (new DateTime(632795724000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (632977128000000000L))
          {
            return (new DateTime(632977128000000000L, DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(633092076000000000L, DateTimeKind.Utc));
          }
        }
        else if (ticks < (634670604000000000L))
        {
          // Ninth block, bounds up to 634670604000000000 (threshold 5402372400).
          if (ticks < (633297672000000000L))
          {
            return (new DateTime(633297672000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (633406572000000000L))
          {
            return (new DateTime(633406572000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (633612168000000000L))
          {
            return (new DateTime(633612168000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (633721068000000000L))
          {
            return (new DateTime(633721068000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (633926664000000000L))
          {
            return (new DateTime(633926664000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (634041612000000000L))
          {
            return (new DateTime(634041612000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (634247208000000000L))
          {
            return (new DateTime(634247208000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (634356108000000000L))
          {
            return (new DateTime(634356108000000000L, DateTimeKind.Utc));
          }
          else if (ticks < (634561704000000000L))
          {
            return (new DateTime(634561704000000000L, DateTimeKind.Utc));
          }
          else
          {
            return (new DateTime(634670604000000000L, DateTimeKind.Utc));
          }
        }
        else if (ticks < (634876200000000000L))
        {
          // From 634670604000000000 up to the top-level split, single bounds are tested directly
          // at this level.
          return (new DateTime(634876200000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (634985100000000000L))
        {
          return (new DateTime(634985100000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (635190696000000000L))
        {
          return (new DateTime(635190696000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (635299596000000000L))
        {
          return (new DateTime(635299596000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (635505192000000000L))
        {
          return (new DateTime(635505192000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (635614092000000000L))
        {
          return (new DateTime(635614092000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (635819688000000000L))
        {
          return (new DateTime(635819688000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (635934636000000000L))
        {
          return (new DateTime(635934636000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (636140232000000000L))
        {
          return (new DateTime(636140232000000000L, DateTimeKind.Utc));
        }
        else
        {
          // 636249132000000000 is this method's top-level split value, returned for input from
          // 636140232000000000 up to it.
          return (new DateTime(636249132000000000L, DateTimeKind.Utc));
        }
      }
      else if (ticks < (637827660000000000L))
      {
        // Block of bounds from 636249132000000000 to 637827660000000000 (threshold 5718078000).
        if (ticks < (636454728000000000L))
        {
          return (new DateTime(636454728000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (636563628000000000L))
        {
          return (new DateTime(636563628000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (636769224000000000L))
        {
          return (new DateTime(636769224000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (636878124000000000L))
        {
          return (new DateTime(636878124000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (637083720000000000L))
        {
          return (new DateTime(637083720000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (637192620000000000L))
        {
          return (new DateTime(637192620000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (637398216000000000L))
        {
          return (new DateTime(637398216000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (637513164000000000L))
        {
          return (new DateTime(637513164000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (637718760000000000L))
        {
          return (new DateTime(637718760000000000L, DateTimeKind.Utc));
        }
        else
        {
          return (new DateTime(637827660000000000L, DateTimeKind.Utc));
        }
      }
      else if (ticks < (639406188000000000L))
      {
        // Block of bounds up to 639406188000000000 (threshold 5875930800).
        if (ticks < (638033256000000000L))
        {
          return (new DateTime(638033256000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (638142156000000000L))
        {
          return (new DateTime(638142156000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (638347752000000000L))
        {
          return (new DateTime(638347752000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (638456652000000000L))
        {
          return (new DateTime(638456652000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (638662248000000000L))
        {
          return (new DateTime(638662248000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (638771148000000000L))
        {
          return (new DateTime(638771148000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (638976744000000000L))
        {
          return (new DateTime(638976744000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (639085644000000000L))
        {
          return (new DateTime(639085644000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (639291240000000000L))
        {
          return (new DateTime(639291240000000000L, DateTimeKind.Utc));
        }
        else
        {
          return (new DateTime(639406188000000000L, DateTimeKind.Utc));
        }
      }
      else if (ticks < (640984716000000000L))
      {
        // Block of bounds up to 640984716000000000 (threshold 6033783600).
        if (ticks < (639611784000000000L))
        {
          return (new DateTime(639611784000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (639720684000000000L))
        {
          return (new DateTime(639720684000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (639926280000000000L))
        {
          return (new DateTime(639926280000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (640035180000000000L))
        {
          return (new DateTime(640035180000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (640240776000000000L))
        {
          return (new DateTime(640240776000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (640349676000000000L))
        {
          return (new DateTime(640349676000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (640555272000000000L))
        {
          return (new DateTime(640555272000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (640664172000000000L))
        {
          return (new DateTime(640664172000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (640869768000000000L))
        {
          return (new DateTime(640869768000000000L, DateTimeKind.Utc));
        }
        else
        {
          return (new DateTime(640984716000000000L, DateTimeKind.Utc));
        }
      }
      else if (ticks < (642557196000000000L))
      {
        // Block of bounds up to 642557196000000000 (threshold 6191031600).
        if (ticks < (641190312000000000L))
        {
          return (new DateTime(641190312000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (641299212000000000L))
        {
          return (new DateTime(641299212000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (641504808000000000L))
        {
          return (new DateTime(641504808000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (641613708000000000L))
        {
          return (new DateTime(641613708000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (641819304000000000L))
        {
          return (new DateTime(641819304000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (641928204000000000L))
        {
          return (new DateTime(641928204000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (642133800000000000L))
        {
          return (new DateTime(642133800000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (642242700000000000L))
        {
          return (new DateTime(642242700000000000L, DateTimeKind.Utc));
        }
        else if (ticks < (642448296000000000L))
        {
          return (new DateTime(642448296000000000L, DateTimeKind.Utc));
        }
        else
        {
          return (new DateTime(642557196000000000L, DateTimeKind.Utc));
        }
      }
      else if (ticks < (642762792000000000L))
      {
        // 642762792000000000 (threshold 6211591200) is the last value this method shares with
        // UtcToLocal's bounds.
        return (new DateTime(642762792000000000L, DateTimeKind.Utc));
      }
      else
      {
        // For every input at or after 642762792000000000 the answer is 642815460000000000, the
        // tick form of the UTC list's last entry 6216858000. Input at or past that value gets it
        // too, so in that case the result is not later than the input.
        return (new DateTime(642815460000000000L, DateTimeKind.Utc));
      }
    }

    /// <summary>
    /// Builds the UTC threshold list on the first call and returns that same instance on every
    /// later call, from any thread.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      // Unlocked fast path: once the field is set, callers return without touching the lock.
      if (_utcThresholds == null)
      {
        // Several first callers can pass the unlocked check together; the lock lets only one of
        // them build at a time.
        lock (_lockUtcObj)
        {
          // Checked again inside the lock, because a thread that waited here may find the list
          // already built by the thread ahead of it. Without this check the list would be built
          // again and the field replaced.
          if (_utcThresholds == null)
          {
            // The field receives the finished collection in one assignment after
            // InitializeUtcThresholds returns. If that call throws, the field stays null and a
            // later call retries.
            _utcThresholds = InitializeUtcThresholds();
          }
        }
      }
      // The same reference comes back on every call once it is built, so callers may hold on to it
      // or compare it by reference.
      return (_utcThresholds);
    }

    /// <summary>
    /// Builds the UTC transition table: 149 entries in ascending order of their seconds value, each
    /// with a one-element offset list naming the offset and label in force up to that instant.
    /// Adding 58064688000 to a value and multiplying by 10,000,000 gives the tick constants in
    /// UtcToLocal and GetNextDSTChange, for example 3187332000 → 612520200000000000. It is static,
    /// so it reads no instance state, and each instance that asks gets its own freshly built list.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      // Collects the entries in order; they are wrapped read-only only at the end.
      List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
      List<ITimeZoneOffset> offsets;
      ITimeZoneThreshold thres;
      // A new list before every entry, so no two thresholds are handed the same list object and
      // nothing here depends on whether TimeZoneThreshold copies the list it receives.
      offsets = new List<ITimeZoneOffset>();
      // 50424 s is +14 h 0 min 24 s, the offset UtcToLocal adds below 589102343760000000.
      offsets.Add(new TimeZoneOffset(50424, "LMT"));
      // 845546376 + 58064688000 = 58910234376 s, which times 10,000,000 is 589102343760000000,
      // UtcToLocal's first bound.
      thres = new TimeZoneThreshold(845546376L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // -35976 s is -9 h 59 min 36 s, 86400 s below the previous offset, so local time repeats a
      // full day at 845546376. It applies from there up to 1881957576.
      offsets.Add(new TimeZoneOffset(-35976, "LMT"));
      thres = new TimeZoneThreshold(1881957576L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // -36000 s, that is -10 h, the first whole-hour offset, valid from 1881957576 to 3187332000.
      // The 24 s step from -35976 therefore happens at 1881957576.
      offsets.Add(new TimeZoneOffset(-36000, "CAT10"));
      thres = new TimeZoneThreshold(3187332000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // Same -36000 and label as the entry before, so the instant 3187332000 changes nothing;
      // UtcToLocal still splits there, with 10 h on both sides.
      offsets.Add(new TimeZoneOffset(-36000, "CAT10"));
      thres = new TimeZoneThreshold(3190708800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // -32400 s, that is -9 h, from 3190708800 to 3301513200. The clock moves forward one hour at
      // 3190708800.
      offsets.Add(new TimeZoneOffset(-32400, "CAWT9"));
      thres = new TimeZoneThreshold(3301513200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // Same -32400 under another label, so the instant 3301513200 changes only the label. The
      // offset goes back to -36000 at 3305530800.
      offsets.Add(new TimeZoneOffset(-32400, "CAPT9"));
      thres = new TimeZoneThreshold(3305530800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // -36000 again, up to 3313562400. The entries after it up to 4049438400 all keep -36000,
      // with only a label change along the way.
      offsets.Add(new TimeZoneOffset(-36000, "CAT10"));
      thres = new TimeZoneThreshold(3313562400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "CAT10"));
      thres = new TimeZoneThreshold(3984026400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // Label AHST10 with the same -36000, valid from 3984026400 to 4039408800, so the label
      // switch at 3984026400 is not an offset change.
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4039408800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4049438400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // From here the entries alternate between -32400 and -36000. Each names the offset that
      // applies until its own instant, so this -32400 covers 4049438400 to 4065159600.
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4065159600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4080888000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4096609200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4112337600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4128663600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4144392000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4160113200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4175841600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4191562800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4197614400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4223012400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4233297600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4254462000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4270190400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4286516400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4301640000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4317966000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4333694400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4349415600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4365144000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4380865200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4396593600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4412314800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4428043200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4443764400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4459492800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4475818800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4490942400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4507268400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // Same -32400 as the AHDT9 entry before it, valid from 4507268400 to 4509939600, so only the
      // label changes at 4507268400.
      offsets.Add(new TimeZoneOffset(-32400, "YST9"));
      thres = new TimeZoneThreshold(4509939600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // -32400 again, from 4509939600 to 4522993200, another label-only change at 4509939600.
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4522993200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // -28800 s, that is -8 h, from 4522993200 to 4538714400, the first eight-hour offset. From
      // here to the end the entries alternate between -32400 and -28800.
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4538714400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4554442800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4570164000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4585892400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4601613600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4615527600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4633063200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4646977200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4665117600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4678426800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4696567200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4709876400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4728016800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4741930800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4759466400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4773380400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4790916000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4804830000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4822970400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4836279600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4854420000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4867729200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4885869600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4899783600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4917319200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4931233200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4948768800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4962682800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4980218400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4994132400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5012272800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5025582000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5043722400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5057031600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5075172000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5089086000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5106621600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5120535600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5138071200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5151985200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5170125600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5183434800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5201575200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5214884400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5233024800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5244519600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5265079200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5275969200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5296528800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5307418800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5327978400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5339473200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5360032800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5370922800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5391482400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5402372400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5422932000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5433822000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5454381600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5465271600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5485831200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5496721200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5517280800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5528775600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5549335200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5560225200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5580784800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5591674800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5612234400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5623124400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5643684000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5654574000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5675133600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5686628400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5707188000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5718078000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5738637600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5749527600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5770087200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5780977200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5801536800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5812426800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5832986400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5843876400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5864436000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5875930800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5896490400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5907380400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5927940000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5938830000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5959389600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5970279600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5990839200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6001729200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6022288800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6033783600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6054343200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6065233200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6085792800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6096682800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6117242400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6128132400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6148692000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6159582000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6180141600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6191031600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6211591200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      // The last -28800 range, from 6191031600 up to 6211591200.
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      // Final entry: -32400 up to 6216858000. UtcToLocal keeps 9 h past this instant, and
      // GetNextDSTChange returns its tick form, 642815460000000000, for every input from
      // 642762792000000000 on.
      thres = new TimeZoneThreshold(6216858000L, offsets);
      thresholds.Add(thres);
      // The ReadOnlyCollection wraps the list, and no other reference to that list survives this
      // method, so callers cannot add, remove or replace entries.
      return (new ReadOnlyCollection<ITimeZoneThreshold>(thresholds));
    }

    /// <summary>
    /// Builds the local-time threshold list with the same double-checked pattern as
    /// GetUtcThresholds, but with its own field and lock. The two lists are built independently and
    /// either can be requested first.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
    {
      // Unlocked fast path; after the first successful build no call takes the lock.
      if (_localThresholds == null)
      {
        // Lets only one thread at a time run the build while the field is still null.
        lock (_lockLocalObj)
        {
          // Checked again so that a thread that waited on the lock reuses the list built just
          // before it instead of building a second one.
          if (_localThresholds == null)
          {
            // Assigned only once InitializeLocalThresholds has returned; a throw leaves the field
            // null so a later call can retry.
            _localThresholds = InitializeLocalThresholds();
          }
        }
      }
      // Returns the cached instance, the same object on every call once built.
      return (_localThresholds);
    }

    /// <summary>
    /// Builds the local-time table in ascending order. Each entry's seconds value is a local
    /// wall-clock instant, and its list holds the offsets valid for local times just below it. Each
    /// value is a UTC change instant plus the offset in force after the change. At each one-hour
    /// step back, a second entry 3600 s later lists both offsets, the one from before the change
    /// first, marking the repeated hour. LocalToUtc's bounds are these values plus 58064688000,
    /// times 10,000,000.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
      List<ITimeZoneOffset> offsets;
      ITimeZoneThreshold thres;
      offsets = new List<ITimeZoneOffset>();
      // +50424 s, valid for local times below 845510400.
      offsets.Add(new TimeZoneOffset(50424, "LMT"));
      // 845510400 = 845546376 - 35976, the UTC change instant plus the offset after it. Its tick
      // form, 589101984000000000, is LocalToUtc's first bound.
      thres = new TimeZoneThreshold(845510400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-35976, "LMT"));
      // 1881921576 = 1881957576 - 36000, by the same rule. Because the offset moves by only 24 s
      // here, no two-offset entry marks the repeat.
      thres = new TimeZoneThreshold(1881921576L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "CAT10"));
      // 3187296000 = 3187332000 - 36000, a bound where the offset stays the same.
      thres = new TimeZoneThreshold(3187296000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "CAT10"));
      thres = new TimeZoneThreshold(3190676400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "CAWT9"));
      // 3301480800 = 3301513200 - 32400.
      thres = new TimeZoneThreshold(3301480800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "CAPT9"));
      // 3305494800 = 3305530800 - 36000 starts a repeated hour, because the offset after that
      // change is -36000 and the one before it is -32400.
      thres = new TimeZoneThreshold(3305494800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "CAPT9"));
      offsets.Add(new TimeZoneOffset(-36000, "CAT10"));
      // 3305498400 = 3305530800 - 32400 ends the repeated hour. Local times from 3305494800 to
      // here match two UTC instants, and LocalToUtc converts this span, ticks 613701828000000000
      // to 613701864000000000, with the first listed offset, 9 h.
      thres = new TimeZoneThreshold(3305498400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "CAT10"));
      thres = new TimeZoneThreshold(3313526400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "CAT10"));
      thres = new TimeZoneThreshold(3983990400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4039372800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      // 4049406000 = 4049438400 - 32400. Local times in the hour below it are skipped by the
      // forward change, yet they still sit under this -36000 entry, which is why LocalToUtc adds
      // 10 h to them.
      thres = new TimeZoneThreshold(4049406000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4065123600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      // First repeated hour of the -32400 / -36000 alternation, 4065123600 to 4065127200; the same
      // two-entry pattern follows every later one-hour step back.
      thres = new TimeZoneThreshold(4065127200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4080855600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4096573200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4096576800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4112305200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4128627600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4128631200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4144359600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4160077200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4160080800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4175809200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4191526800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4191530400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4197582000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4222976400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4222980000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4233265200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4254426000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4254429600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4270158000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4286480400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4286484000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4301607600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4317930000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4317933600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4333662000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4349379600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4349383200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4365111600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4380829200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4380832800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4396561200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4412278800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4412282400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4428010800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4443728400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4443732000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4459460400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4475782800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4475786400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-36000, "AHST10"));
      thres = new TimeZoneThreshold(4490910000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AHDT9"));
      thres = new TimeZoneThreshold(4507236000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "YST9"));
      // 4509907200 = 4509939600 - 32400. The offset does not change here, so no window entry
      // follows.
      thres = new TimeZoneThreshold(4509907200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4522964400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      // 4538682000 = 4538714400 - 32400, the start of the first repeated hour between -28800 and
      // -32400.
      thres = new TimeZoneThreshold(4538682000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      // 4538685600 = 4538714400 - 28800 ends that hour; LocalToUtc gives local ticks
      // 626033700000000000 to 626033736000000000 the listed -28800, that is 8 h.
      thres = new TimeZoneThreshold(4538685600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4554414000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4570131600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4570135200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4585863600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4601581200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4601584800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4615498800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4633030800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4633034400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4646948400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4665085200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4665088800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4678398000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4696534800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4696538400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4709847600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4727984400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4727988000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4741902000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4759434000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4759437600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4773351600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4790883600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4790887200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4804801200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4822938000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4822941600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4836250800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4854387600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4854391200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4867700400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4885837200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4885840800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4899754800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4917286800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4917290400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4931204400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4948736400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4948740000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4962654000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(4980186000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4980189600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(4994103600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5012240400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5012244000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5025553200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5043690000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5043693600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5057002800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5075139600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5075143200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5089057200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5106589200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5106592800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5120506800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5138038800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5138042400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5151956400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5170093200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5170096800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5183406000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5201542800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5201546400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5214855600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5232992400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5232996000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5244490800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5265046800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5265050400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5275940400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5296496400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5296500000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5307390000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5327946000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5327949600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5339444400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5360000400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5360004000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5370894000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5391450000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5391453600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5402343600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5422899600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5422903200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5433793200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5454349200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5454352800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5465242800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5485798800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5485802400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5496692400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5517248400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5517252000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5528746800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5549302800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5549306400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5560196400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5580752400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5580756000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5591646000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5612202000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5612205600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5623095600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5643651600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5643655200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5654545200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5675101200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5675104800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5686599600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5707155600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5707159200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5718049200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5738605200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5738608800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5749498800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5770054800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5770058400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5780948400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5801504400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5801508000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5812398000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5832954000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5832957600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5843847600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5864403600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5864407200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5875902000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5896458000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5896461600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5907351600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5927907600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5927911200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5938801200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5959357200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5959360800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5970250800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(5990806800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(5990810400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6001700400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6022256400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6022260000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6033754800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6054310800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6054314400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6065204400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6085760400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6085764000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6096654000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6117210000L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6117213600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6128103600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6148659600L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6148663200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6159553200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6180109200L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6180112800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6191002800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      thres = new TimeZoneThreshold(6211558800L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-28800, "AKDT"));
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      thres = new TimeZoneThreshold(6211562400L, offsets);
      thresholds.Add(thres);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-32400, "AKST"));
      // Last entry, 6216825600 = 6216858000 - 32400. The local list ends here, while LocalToUtc's
      // last range has no upper bound.
      thres = new TimeZoneThreshold(6216825600L, offsets);
      thresholds.Add(thres);
      // Wrapped read-only, and the underlying List is referenced nowhere else, so the returned
      // view cannot be changed through another reference.
      return (new ReadOnlyCollection<ITimeZoneThreshold>(thresholds));
    }

    /// <summary>
    /// Creates one TimeZoneThresholdInfo from this instance on the first read and returns that
    /// object on every later read.
    /// </summary>
    TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
    {
      get
      {
        // Fast path: once the object exists the getter returns without locking.
        if (_infoObj == null)
        {
          // Its own lock, separate from the two list locks, so holding it never blocks a plain
          // GetUtcThresholds or GetLocalThresholds call that needs only its list lock.
          lock (_lockInfoObj)
          {
            // Checked again so that threads queued on the lock reuse the object built first
            // instead of replacing it.
            if (_infoObj == null)
            {
              // The info object is given this converter itself. If its constructor throws,
              // _infoObj stays null and the next read tries again.
              _infoObj = new TimeZoneThresholdInfo(this);
            }
          }
        }
        // After the first successful build, every read returns this same object.
        return (_infoObj);
      }
    }


    #endregion

  }
  

}
