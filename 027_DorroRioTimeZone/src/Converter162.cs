/*
 * Maps instants between UTC and one zone's wall-clock time using hard-coded transition points
 * rather than system time-zone data. UtcToLocal and LocalToUtc compare raw DateTime ticks against
 * nested, ascending bounds and add or subtract 43 minutes, one hour or two hours. GetNextDSTChange
 * first sends non-UTC input through LocalToUtc, then searches its own bound list for the next
 * change. The two threshold getters lazily build read-only lists whose values are in whole seconds
 * and hold the offset in force up to each point. ThresholdInfo lazily wraps this instance, and
 * each of the three caches has its own lock.
 */
namespace DorroRio.TimeZone
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using DorroRio;

  /// <summary>
  /// Converts Time between UTC and Europe/Oslo
  /// </summary>
  internal sealed class Converter162 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    /// <summary>
    /// Cache for GetUtcThresholds, null until the first call. InitializeUtcThresholds is static but
    /// returns a new collection on every call, so each Converter162 instance builds and keeps its
    /// own copy instead of sharing one. No member of the class sets the field back to null.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
    /// <summary>
    /// Cache for GetLocalThresholds, filled the same way. Its entries are the UTC list's instants
    /// moved onto the wall-clock scale, plus extra b entries for hours that repeat. It is therefore
    /// longer than the UTC list and is not a simple per-entry shift of it.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
    /// <summary>
    /// Cache for ThresholdInfo, created the first time the property is read. This converter is
    /// passed to its constructor.
    /// </summary>
    private TimeZoneThresholdInfo _infoObj;

    /// <summary>
    /// Gets the Time Zone ID
    /// </summary>
    public string TimeZoneId { get { return "162"; } }

    /// <summary>
    /// Gets the Time Zone Name
    /// </summary>
    public string TimeZoneName { get { return "Europe/Oslo"; } }

    /// <summary>
    /// Reads only Ticks, so the input's Kind is ignored: a Local or Unspecified value is handled
    /// exactly like a UTC one. The outer tests narrow the value to a block. Inside the block the
    /// tests run in ascending order, and the first bound the value lies below decides the offset; a
    /// value equal to a bound falls into the range after it. Every outer bound is itself a
    /// transition, so each block's final return covers the span up to that bound. The result is
    /// labelled Unspecified, not Local.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      // Raw 100-nanosecond ticks counted from DateTime.MinValue. One hour is 36000000000 ticks, so
      // 25800000000 is 2580 seconds (43 minutes) and 72000000000 is two hours. Comparing longs
      // avoids building a DateTime for each bound.
      var ticks = utc.Ticks;
      // First split at 636133860000000000, which is itself a transition point. The first half's
      // final return adds two hours just below it, and the second half's first test adds one hour
      // from it. Moving this bound without moving both of those returns would put that change in
      // the wrong place.
      if (ticks < 636133860000000000L)
      {
        // Block edge 613545444000000000, where the offset goes from one hour to two. This block's
        // fallthrough returns one hour below it, and the next block's first test returns two hours
        // from it.
        if (ticks < 613545444000000000L)
        {
          // Everything before the first listed change, DateTime.MinValue included, gets 43
          // minutes, the same 2580 seconds the threshold lists give their first entry. Example:
          // 500000000000000000 is below 597688390200000000, so the result is 500000025800000000.
          // This range needs no clamp: adding only makes ticks larger, and the bound is far below
          // DateTime.MaxValue.
          if (ticks < 597688390200000000L) { return new DateTime(ticks + 25800000000L, DateTimeKind.Unspecified); }
          // One hour from 597688390200000000 up to 604437120000000000. Example: 600000000000000000
          // fails the test above and passes this one, giving 600000036000000000.
          if (ticks < 604437120000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          // Two hours in [604437120000000000, 604550232000000000). Trace 604500000000000000: the
          // two tests above fail and this one passes, giving 604500072000000000. LocalToUtc's
          // matching bounds are these values plus the offsets: 604437192000000000 at the start,
          // and the pair 604550268000000000 and 604550304000000000 at the end.
          if (ticks < 604550232000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          // One hour again from 604550232000000000 to 612080856000000000, a long span between two
          // changes. GetNextDSTChange returns 612080856000000000 for any UTC value inside it.
          if (ticks < 612080856000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 612783396000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 612910404000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          // Offsets alternate between two hours and one hour at each bound. A bound whose
          // neighbouring ranges both return the same offset, as at 624511260000000000 further
          // down, does not change any result.
          if (ticks < 613073700000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 613230948000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 613388196000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          // Fallthrough: one hour for [613388196000000000, 613545444000000000). It ends exactly at
          // the outer bound tested before entering the block, so every value routed here reaches
          // one of this block's returns.
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        }
        // Block edge 619211556000000000, again a change from one hour to two. Below it this block
        // ends with one hour; from it the next block starts with two.
        if (ticks < 619211556000000000L)
        {
          if (ticks < 613702692000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          // One hour across the widest span in this block, 613702692000000000 to
          // 617947524000000000. The width is 4244832000000000 ticks, or 424483200 seconds, the
          // same gap as between the threshold values 3305581200 and 3730064400. GetNextDSTChange
          // returns 617947524000000000 for any UTC value in this span.
          if (ticks < 617947524000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 618110820000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 618268068000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 618425316000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 618582564000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 618739812000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 618897060000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 619054308000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        }
        // Block edge 625059972000000000, a change from two hours to one. This block ends with two
        // hours, and the next block begins with one.
        if (ticks < 625059972000000000L)
        {
          if (ticks < 619368804000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 619526052000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 619689348000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 619876836000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 620003844000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          // One hour up to 624511260000000000, and the next test also returns one hour up to
          // 624594276000000000, so the offset does not change at 624511260000000000. Two
          // consecutive threshold entries both hold 3600 for this stretch, and LocalToUtc keeps
          // matching one-hour ranges. GetNextDSTChange does not list this bound.
          if (ticks < 624511260000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          // Second one-hour range, [624511260000000000, 624594276000000000). Both ranges add
          // 36000000000, so every input in either gets the same result it would get from one
          // combined range.
          if (ticks < 624594276000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 624745476000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 624902724000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          // Fallthrough: two hours for [624902724000000000, 625059972000000000), ending at this
          // block's outer edge.
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // Block edge 626638500000000000: two hours below it from the fallthrough, one hour from it
        // in the next block's first test.
        if (ticks < 626638500000000000L)
        {
          if (ticks < 625217220000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 625374468000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 625531716000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 625688964000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 625846212000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          // Span widths vary. 626009508000000000 − 625846212000000000 is 163296000000000 ticks, or
          // 189 days, while the spans on either side are 157248000000000 ticks, or 182 days. The
          // table therefore lists every bound instead of deriving them from a repeating step.
          if (ticks < 626009508000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 626166756000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 626324004000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 626481252000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // Block edge 628217028000000000, with two hours below it and one hour from it. The gap
        // from the previous bound, 157248000000000 ticks or 15724800 seconds, equals the gap
        // between the threshold values 4741290000 and 4757014800.
        if (ticks < 628217028000000000L)
        {
          if (ticks < 626795748000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 626952996000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 627110244000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 627267492000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 627424740000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 627581988000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 627739236000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 627902532000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 628059780000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // Block edge 629819748000000000, with two hours below it from the fallthrough and one hour
        // from it in the next block.
        if (ticks < 629819748000000000L)
        {
          if (ticks < 628374276000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 628531524000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 628688772000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 628846020000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 629003268000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 629160516000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 629317764000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 629475012000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 629638308000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // Block edge 631398276000000000, again with two hours below it and one hour from it.
        if (ticks < 631398276000000000L)
        {
          if (ticks < 629952804000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          // From here the spacing shifts. 630134244000000000 − 629952804000000000 is
          // 181440000000000 ticks, or 210 days, and the next span is 133056000000000 ticks, or 154
          // days. Because each bound stands alone, editing one moves only that transition,
          // provided ascending order is kept.
          if (ticks < 630134244000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 630267300000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 630448740000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 630581796000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 630769284000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 630896292000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 631083780000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 631210788000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // Block edge 632976804000000000, with the same pattern: two hours below it, one hour from
        // it.
        if (ticks < 632976804000000000L)
        {
          if (ticks < 631531332000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 631712772000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 631845828000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 632027268000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 632160324000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 632347812000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 632474820000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 632662308000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 632789316000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // Last nested block of the first half, edge 634555332000000000, with two hours below it
        // and one hour from it.
        if (ticks < 634555332000000000L)
        {
          if (ticks < 633103812000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 633291300000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 633424356000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 633605796000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 633738852000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 633920292000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 634053348000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          if (ticks < 634240836000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
          if (ticks < 634367844000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        }
        // Values from 634555332000000000 up to the half limit 636133860000000000 run through this
        // flat sequence. It behaves like a nested block whose outer test is the half split itself.
        if (ticks < 634682340000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 634869828000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 635002884000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 635184324000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 635317380000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 635498820000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 635631876000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 635813316000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 635946372000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        // Two hours for [635946372000000000, 636133860000000000), the top of the first half.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Second half, values from 636133860000000000 on. Block edge 637712388000000000 has two
      // hours below it and one hour from it.
      if (ticks < 637712388000000000L)
      {
        // Trace 636200000000000000: the half split fails, this block's test passes, and this first
        // test adds one hour, giving 636200036000000000.
        if (ticks < 636260868000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 636448356000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 636575364000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 636762852000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 636895908000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 637077348000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 637210404000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 637391844000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 637524900000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Block edge 639284868000000000, with two hours below it and one hour from it.
      if (ticks < 639284868000000000L)
      {
        if (ticks < 637839396000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 638026884000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 638153892000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 638341380000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 638474436000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 638655876000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 638788932000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 638970372000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 639103428000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Block edge 640863396000000000, with two hours below it and one hour from it.
      if (ticks < 640863396000000000L)
      {
        if (ticks < 639417924000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 639605412000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 639732420000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 639919908000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 640046916000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 640234404000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 640367460000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 640548900000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 640681956000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Block edge 642441924000000000, the last nested block, with two hours below it and one hour
      // from it.
      if (ticks < 642441924000000000L)
      {
        if (ticks < 640996452000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 641183940000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 641310948000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 641498436000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 641625444000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 641812932000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 641939940000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        if (ticks < 642127428000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
        if (ticks < 642260484000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Tail after 642441924000000000: one hour up to 642574980000000000.
      if (ticks < 642574980000000000L) { return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified); }
      // Two hours in [642574980000000000, 642756420000000000). Trace 642700000000000000: every
      // range test above fails, the previous test fails, and this one passes, giving
      // 642700072000000000.
      if (ticks < 642756420000000000L) { return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified); }
      // One hour for every value from 642756420000000000 upward; there are no further bounds. For
      // ticks within one hour of DateTime.MaxValue, the sum exceeds the largest tick count
      // DateTime accepts, and the constructor throws ArgumentOutOfRangeException.
      return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);

    }

    /// <summary>
    /// Treats the input ticks as this zone's wall-clock time whatever their Kind, subtracts 43
    /// minutes, one hour or two hours, and returns a Utc value. Where the offset grows, the bound
    /// is the UTC transition plus the new offset, so skipped wall times still use the old offset.
    /// Where the offset shrinks, two bounds one hour apart mark the repeated hour, and both
    /// subtract the larger offset, picking the earlier of the two instants.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      // Wall-clock ticks on the same scale as UtcToLocal's output. Each bound below is one of
      // UtcToLocal's UTC bounds plus 36000000000 or 72000000000, so moving a bound there means
      // moving its counterpart here too.
      var ticks = local.Ticks;
      // Half split at 631083816000000000, which is 631083780000000000 + 36000000000: the start of
      // a repeated hour after a change from two hours to one. That repeated hour is divided
      // between the halves: the first half's fallthrough and the second half's first test both
      // subtract two hours.
      if (ticks < 631083816000000000L)
      {
        // Block edge 613073772000000000, which is 613073700000000000 + 72000000000: the end of a
        // repeated hour. This block's fallthrough covers that hour with two hours.
        if (ticks < 613073772000000000L)
        {
          // Clamped because local ticks below 25800000000 would give a negative count, which the
          // DateTime constructor rejects. Example: 10000000000 − 25800000000 = −15800000000,
          // raised to 0 (DateTime.MinValue). The bound 597688426200000000 is the first UTC change
          // plus one hour, so the 17 minutes of skipped wall time there also take 43 minutes.
          if (ticks < 597688426200000000L) { return new DateTime(Math.Max(ticks - 25800000000L, 0L), DateTimeKind.Utc); }
          // One hour up to 604437192000000000, which is 604437120000000000 + 72000000000. Wall
          // times in [604437156000000000, 604437192000000000) never occur, yet they land here.
          // Trace 604437170000000000: the result is 604437134000000000 UTC, which UtcToLocal turns
          // into 604437206000000000, one hour later than the input.
          if (ticks < 604437192000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          // Two hours for ordinary daylight wall times, up to 604550268000000000. That is
          // 604550232000000000 + 36000000000, where wall times start to repeat.
          if (ticks < 604550268000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          // Repeated hour [604550268000000000, 604550304000000000). Trace 604550280000000000:
          // subtracting two hours gives 604550208000000000, which UtcToLocal maps back to
          // 604550280000000000. The other instant with that wall time, 604550244000000000, is
          // never returned.
          if (ticks < 604550304000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          // One hour up to 612080928000000000, which is 612080856000000000 + 72000000000. The
          // bound uses the new two-hour offset, so the hour skipped there is still read with one
          // hour.
          if (ticks < 612080928000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 612783432000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          // Second repeated hour in this block, [612783432000000000, 612783468000000000): UTC
          // 612783396000000000 plus one hour and plus two hours. Both ranges of the pair subtract
          // two hours.
          if (ticks < 612783468000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          // One hour up to 612910476000000000, which is 612910404000000000 + 72000000000.
          if (ticks < 612910476000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          // Fallthrough: two hours for [612910476000000000, 613073772000000000). The repeated hour
          // [613073736000000000, 613073772000000000) has no branch of its own here; this return
          // gives it the same two-hour result a separate branch would.
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block edge 618268140000000000, which is 618268068000000000 + 72000000000: a change from
        // one hour to two. The block therefore ends with a one-hour fallthrough that also covers
        // the skipped hour just below the edge.
        if (ticks < 618268140000000000L)
        {
          // One hour up to 613231020000000000, which is 613230948000000000 + 72000000000.
          if (ticks < 613231020000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 613388232000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          // Second half of the repeated hour [613388232000000000, 613388268000000000): two hours,
          // the earlier of the two instants each of these wall times names.
          if (ticks < 613388268000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 613545516000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 613702728000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 613702764000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          // One hour across the long span up to 617947596000000000, which is 617947524000000000 +
          // 72000000000.
          if (ticks < 617947596000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 618110856000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 618110892000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          // Fallthrough: one hour for [618110892000000000, 618268140000000000).
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        // Block edge 619368840000000000, which is 619368804000000000 + 36000000000: the start of a
        // repeated hour. The fallthrough below subtracts two hours up to it, and the next block's
        // first test subtracts two hours for the repeated hour itself.
        if (ticks < 619368840000000000L)
        {
          if (ticks < 618425352000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          // Repeated hour [618425352000000000, 618425388000000000): two hours.
          if (ticks < 618425388000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 618582636000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 618739848000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 618739884000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 618897132000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 619054344000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 619054380000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 619211628000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          // Fallthrough: two hours for [619211628000000000, 619368840000000000).
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        if (ticks < 624745512000000000L)
        {
          // Repeated hour [619368840000000000, 619368876000000000). Trace 619368850000000000:
          // minus two hours gives 619368778000000000, and UtcToLocal adds two hours back because
          // that value is below 619368804000000000.
          if (ticks < 619368876000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 619526124000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 619689384000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 619689420000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 619876908000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 620003880000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 620003916000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          // One hour up to 624511296000000000, which is 624511260000000000 + 36000000000. The
          // offset is one hour on both sides of that UTC bound, so no wall time is skipped or
          // repeated there.
          if (ticks < 624511296000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          // One hour up to 624594348000000000, which is 624594276000000000 + 72000000000: a change
          // from one hour to two. This range and the one above give identical results.
          if (ticks < 624594348000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          // Fallthrough: two hours for [624594348000000000, 624745512000000000), up to the start
          // of the next repeated hour.
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block edge 625689036000000000, which is 625688964000000000 + 72000000000: the end of a
        // repeated hour. This block's fallthrough covers it with two hours.
        if (ticks < 625689036000000000L)
        {
          if (ticks < 624745548000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 624902796000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 625060008000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 625060044000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 625217292000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 625374504000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 625374540000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 625531788000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          // Fallthrough: two hours for [625531788000000000, 625689036000000000), including the
          // repeated hour [625689000000000000, 625689036000000000).
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block edge 626795820000000000, which is 626795748000000000 + 72000000000: a change from
        // one hour to two, so this block ends with one hour.
        if (ticks < 626795820000000000L)
        {
          if (ticks < 625846284000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 626009544000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 626009580000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 626166828000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 626324040000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 626324076000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 626481324000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 626638536000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 626638572000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          // Fallthrough: one hour for [626638572000000000, 626795820000000000), including the
          // skipped hour that ends at the edge.
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        // Block edge 627902568000000000, which is 627902532000000000 + 36000000000: the start of a
        // repeated hour, divided like the half split. This block subtracts two hours below the
        // edge, and the next block's first test subtracts two hours for the repeated hour itself.
        if (ticks < 627902568000000000L)
        {
          if (ticks < 626953032000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 626953068000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 627110316000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 627267528000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 627267564000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 627424812000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 627582024000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 627582060000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 627739308000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block edge 628846092000000000, which is 628846020000000000 + 72000000000: the end of a
        // repeated hour, covered by this block's two-hour fallthrough.
        if (ticks < 628846092000000000L)
        {
          if (ticks < 627902604000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 628059852000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 628217064000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 628217100000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 628374348000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 628531560000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 628531596000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 628688844000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block edge 629952876000000000, which is 629952804000000000 + 72000000000: a change from
        // one hour to two, so the fallthrough subtracts one hour.
        if (ticks < 629952876000000000L)
        {
          if (ticks < 629003340000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 629160552000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 629160588000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 629317836000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 629475048000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 629475084000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 629638380000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 629819784000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 629819820000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        // Flat run for the rest of the first half. The repeated-hour pairs here come from UTC
        // 630134244000000000, 630448740000000000 and 630769284000000000.
        if (ticks < 630134280000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 630134316000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 630267372000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
        if (ticks < 630448776000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 630448812000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 630581868000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
        if (ticks < 630769320000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 630769356000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 630896364000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
        // Fallthrough: two hours for [630896364000000000, 631083816000000000), ending where the
        // half split begins the repeated hour.
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      // Second half. Block edge 641498508000000000 is 641498436000000000 + 72000000000, the end of
      // a repeated hour, which the flat run's two-hour fallthrough covers.
      if (ticks < 641498508000000000L)
      {
        if (ticks < 632027340000000000L)
        {
          // Repeated hour [631083816000000000, 631083852000000000), continued from the half split:
          // two hours.
          if (ticks < 631083852000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 631210860000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 631398312000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 631398348000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 631531404000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 631712808000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 631712844000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 631845900000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block edge 633103884000000000, which is 633103812000000000 + 72000000000: a change from
        // one hour to two, so this block ends with one hour.
        if (ticks < 633103884000000000L)
        {
          if (ticks < 632160396000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 632347848000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 632347884000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 632474892000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 632662344000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 632662380000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 632789388000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 632976840000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 632976876000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        // Block edge 634240872000000000, which is 634240836000000000 + 36000000000: the start of a
        // repeated hour divided across two blocks.
        if (ticks < 634240872000000000L)
        {
          if (ticks < 633291336000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 633291372000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 633424428000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 633605832000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 633605868000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 633738924000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 633920328000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 633920364000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 634053420000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block edge 635184396000000000, which is 635184324000000000 + 72000000000: the end of a
        // repeated hour, covered by the two-hour fallthrough.
        if (ticks < 635184396000000000L)
        {
          if (ticks < 634240908000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 634367916000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 634555368000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 634555404000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 634682412000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 634869864000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 634869900000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 635002956000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block edge 636260940000000000, which is 636260868000000000 + 72000000000: a change from
        // one hour to two.
        if (ticks < 636260940000000000L)
        {
          if (ticks < 635317452000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 635498856000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 635498892000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 635631948000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 635813352000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 635813388000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 635946444000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 636133896000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 636133932000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        // Block edge 637391880000000000, which is 637391844000000000 + 36000000000: the start of a
        // repeated hour divided across two blocks.
        if (ticks < 637391880000000000L)
        {
          if (ticks < 636448392000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 636448428000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 636575436000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 636762888000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 636762924000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 636895980000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 637077384000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 637077420000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 637210476000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block edge 638341452000000000, which is 638341380000000000 + 72000000000: the end of a
        // repeated hour.
        if (ticks < 638341452000000000L)
        {
          if (ticks < 637391916000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 637524972000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 637712424000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 637712460000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 637839468000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 638026920000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 638026956000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 638153964000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block edge 639417996000000000, which is 639417924000000000 + 72000000000: a change from
        // one hour to two.
        if (ticks < 639417996000000000L)
        {
          if (ticks < 638474508000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 638655912000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 638655948000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 638789004000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 638970408000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 638970444000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 639103500000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 639284904000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 639284940000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        // Block edge 640548936000000000, which is 640548900000000000 + 36000000000: the start of a
        // repeated hour. The flat run below begins with the other half of it.
        if (ticks < 640548936000000000L)
        {
          if (ticks < 639605448000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 639605484000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 639732492000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 639919944000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 639919980000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 640046988000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          if (ticks < 640234440000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 640234476000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
          if (ticks < 640367532000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        if (ticks < 640548972000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 640682028000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
        if (ticks < 640863432000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 640863468000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 640996524000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
        if (ticks < 641183976000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 641184012000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 641311020000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      // Block edge 642575052000000000, which is 642574980000000000 + 72000000000: the last change
      // from one hour to two.
      if (ticks < 642575052000000000L)
      {
        if (ticks < 641625516000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
        if (ticks < 641812968000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 641813004000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 641940012000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
        if (ticks < 642127464000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 642127500000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 642260556000000000L) { return new DateTime(ticks - 36000000000L, DateTimeKind.Utc); }
        if (ticks < 642441960000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        if (ticks < 642441996000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
      }
      // Two hours for ordinary daylight wall times up to 642756456000000000, where the last
      // repeated hour begins.
      if (ticks < 642756456000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
      // Last repeated hour, two hours. Example: 642756470000000000 becomes 642756398000000000,
      // which UtcToLocal maps back with two hours.
      if (ticks < 642756492000000000L) { return new DateTime(ticks - 72000000000L, DateTimeKind.Utc); }
      // One hour from 642756492000000000 upward, with no upper bound. Every input reaching here is
      // far above 36000000000, so the subtraction cannot go below zero.
      return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);

    }

    /// <summary>
    /// Returns the first listed change strictly after the given instant, always with Kind Utc. The
    /// bounds are UtcToLocal's transitions, except 624511260000000000, where that method's offset
    /// stays the same. Each nested block ends by returning its own outer edge, so a value between a
    /// block's last inner bound and its edge gets that edge.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      // Local and Unspecified are both read as this zone's wall time, not the machine's. A
      // repeated-hour input resolves to its earlier instant before the search. Example:
      // Unspecified 604500072000000000 becomes 604500000000000000 UTC, and the search then returns
      // 604550232000000000.
      if (current.Kind != DateTimeKind.Utc) { current = ((ITimeConverter)this).LocalToUtc(current); }
      // The search uses the UTC ticks, converted or not, and the result stays in UTC even when the
      // input was local.
      var ticks = current.Ticks;
      // Top split 636260868000000000. It is chosen independently of UtcToLocal's split, but it too
      // is a transition, returned by the first half's final branch.
      if (ticks < 636260868000000000L)
      {
        if (ticks < 613545444000000000L)
        {
          // Before the first change the answer is 597688390200000000 itself, DateTime.MinValue
          // included. The tests use <, so an input exactly on a change skips it:
          // 597688390200000000 as input returns 604437120000000000.
          if (ticks < 597688390200000000L) { return new DateTime(597688390200000000L, DateTimeKind.Utc); }
          if (ticks < 604437120000000000L) { return new DateTime(604437120000000000L, DateTimeKind.Utc); }
          if (ticks < 604550232000000000L) { return new DateTime(604550232000000000L, DateTimeKind.Utc); }
          if (ticks < 612080856000000000L) { return new DateTime(612080856000000000L, DateTimeKind.Utc); }
          if (ticks < 612783396000000000L) { return new DateTime(612783396000000000L, DateTimeKind.Utc); }
          if (ticks < 612910404000000000L) { return new DateTime(612910404000000000L, DateTimeKind.Utc); }
          if (ticks < 613073700000000000L) { return new DateTime(613073700000000000L, DateTimeKind.Utc); }
          if (ticks < 613230948000000000L) { return new DateTime(613230948000000000L, DateTimeKind.Utc); }
          if (ticks < 613388196000000000L) { return new DateTime(613388196000000000L, DateTimeKind.Utc); }
          // Values in [613388196000000000, 613545444000000000) get the block's own edge as their
          // next change.
          return new DateTime(613545444000000000L, DateTimeKind.Utc);
        }
        if (ticks < 619211556000000000L)
        {
          if (ticks < 613702692000000000L) { return new DateTime(613702692000000000L, DateTimeKind.Utc); }
          // Anything in the long span [613702692000000000, 617947524000000000) returns
          // 617947524000000000.
          if (ticks < 617947524000000000L) { return new DateTime(617947524000000000L, DateTimeKind.Utc); }
          if (ticks < 618110820000000000L) { return new DateTime(618110820000000000L, DateTimeKind.Utc); }
          if (ticks < 618268068000000000L) { return new DateTime(618268068000000000L, DateTimeKind.Utc); }
          if (ticks < 618425316000000000L) { return new DateTime(618425316000000000L, DateTimeKind.Utc); }
          if (ticks < 618582564000000000L) { return new DateTime(618582564000000000L, DateTimeKind.Utc); }
          if (ticks < 618739812000000000L) { return new DateTime(618739812000000000L, DateTimeKind.Utc); }
          if (ticks < 618897060000000000L) { return new DateTime(618897060000000000L, DateTimeKind.Utc); }
          if (ticks < 619054308000000000L) { return new DateTime(619054308000000000L, DateTimeKind.Utc); }
          return new DateTime(619211556000000000L, DateTimeKind.Utc);
        }
        // Block edge 625217220000000000. UtcToLocal's block edge 625059972000000000 appears here
        // as an inner bound instead, so the two methods share transitions but not block edges.
        if (ticks < 625217220000000000L)
        {
          if (ticks < 619368804000000000L) { return new DateTime(619368804000000000L, DateTimeKind.Utc); }
          if (ticks < 619526052000000000L) { return new DateTime(619526052000000000L, DateTimeKind.Utc); }
          if (ticks < 619689348000000000L) { return new DateTime(619689348000000000L, DateTimeKind.Utc); }
          if (ticks < 619876836000000000L) { return new DateTime(619876836000000000L, DateTimeKind.Utc); }
          if (ticks < 620003844000000000L) { return new DateTime(620003844000000000L, DateTimeKind.Utc); }
          // After 620003844000000000 the next change returned is 624594276000000000. UtcToLocal's
          // bound 624511260000000000 keeps one hour on both sides, so inputs between those two
          // values also get 624594276000000000.
          if (ticks < 624594276000000000L) { return new DateTime(624594276000000000L, DateTimeKind.Utc); }
          if (ticks < 624745476000000000L) { return new DateTime(624745476000000000L, DateTimeKind.Utc); }
          if (ticks < 624902724000000000L) { return new DateTime(624902724000000000L, DateTimeKind.Utc); }
          if (ticks < 625059972000000000L) { return new DateTime(625059972000000000L, DateTimeKind.Utc); }
          return new DateTime(625217220000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626795748000000000L)
        {
          if (ticks < 625374468000000000L) { return new DateTime(625374468000000000L, DateTimeKind.Utc); }
          if (ticks < 625531716000000000L) { return new DateTime(625531716000000000L, DateTimeKind.Utc); }
          if (ticks < 625688964000000000L) { return new DateTime(625688964000000000L, DateTimeKind.Utc); }
          if (ticks < 625846212000000000L) { return new DateTime(625846212000000000L, DateTimeKind.Utc); }
          if (ticks < 626009508000000000L) { return new DateTime(626009508000000000L, DateTimeKind.Utc); }
          if (ticks < 626166756000000000L) { return new DateTime(626166756000000000L, DateTimeKind.Utc); }
          if (ticks < 626324004000000000L) { return new DateTime(626324004000000000L, DateTimeKind.Utc); }
          if (ticks < 626481252000000000L) { return new DateTime(626481252000000000L, DateTimeKind.Utc); }
          if (ticks < 626638500000000000L) { return new DateTime(626638500000000000L, DateTimeKind.Utc); }
          return new DateTime(626795748000000000L, DateTimeKind.Utc);
        }
        if (ticks < 628374276000000000L)
        {
          if (ticks < 626952996000000000L) { return new DateTime(626952996000000000L, DateTimeKind.Utc); }
          if (ticks < 627110244000000000L) { return new DateTime(627110244000000000L, DateTimeKind.Utc); }
          if (ticks < 627267492000000000L) { return new DateTime(627267492000000000L, DateTimeKind.Utc); }
          if (ticks < 627424740000000000L) { return new DateTime(627424740000000000L, DateTimeKind.Utc); }
          if (ticks < 627581988000000000L) { return new DateTime(627581988000000000L, DateTimeKind.Utc); }
          if (ticks < 627739236000000000L) { return new DateTime(627739236000000000L, DateTimeKind.Utc); }
          if (ticks < 627902532000000000L) { return new DateTime(627902532000000000L, DateTimeKind.Utc); }
          if (ticks < 628059780000000000L) { return new DateTime(628059780000000000L, DateTimeKind.Utc); }
          if (ticks < 628217028000000000L) { return new DateTime(628217028000000000L, DateTimeKind.Utc); }
          return new DateTime(628374276000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629952804000000000L)
        {
          if (ticks < 628531524000000000L) { return new DateTime(628531524000000000L, DateTimeKind.Utc); }
          if (ticks < 628688772000000000L) { return new DateTime(628688772000000000L, DateTimeKind.Utc); }
          if (ticks < 628846020000000000L) { return new DateTime(628846020000000000L, DateTimeKind.Utc); }
          if (ticks < 629003268000000000L) { return new DateTime(629003268000000000L, DateTimeKind.Utc); }
          if (ticks < 629160516000000000L) { return new DateTime(629160516000000000L, DateTimeKind.Utc); }
          if (ticks < 629317764000000000L) { return new DateTime(629317764000000000L, DateTimeKind.Utc); }
          if (ticks < 629475012000000000L) { return new DateTime(629475012000000000L, DateTimeKind.Utc); }
          if (ticks < 629638308000000000L) { return new DateTime(629638308000000000L, DateTimeKind.Utc); }
          if (ticks < 629819748000000000L) { return new DateTime(629819748000000000L, DateTimeKind.Utc); }
          return new DateTime(629952804000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631531332000000000L)
        {
          if (ticks < 630134244000000000L) { return new DateTime(630134244000000000L, DateTimeKind.Utc); }
          if (ticks < 630267300000000000L) { return new DateTime(630267300000000000L, DateTimeKind.Utc); }
          if (ticks < 630448740000000000L) { return new DateTime(630448740000000000L, DateTimeKind.Utc); }
          if (ticks < 630581796000000000L) { return new DateTime(630581796000000000L, DateTimeKind.Utc); }
          if (ticks < 630769284000000000L) { return new DateTime(630769284000000000L, DateTimeKind.Utc); }
          if (ticks < 630896292000000000L) { return new DateTime(630896292000000000L, DateTimeKind.Utc); }
          if (ticks < 631083780000000000L) { return new DateTime(631083780000000000L, DateTimeKind.Utc); }
          if (ticks < 631210788000000000L) { return new DateTime(631210788000000000L, DateTimeKind.Utc); }
          if (ticks < 631398276000000000L) { return new DateTime(631398276000000000L, DateTimeKind.Utc); }
          return new DateTime(631531332000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633103812000000000L)
        {
          if (ticks < 631712772000000000L) { return new DateTime(631712772000000000L, DateTimeKind.Utc); }
          if (ticks < 631845828000000000L) { return new DateTime(631845828000000000L, DateTimeKind.Utc); }
          if (ticks < 632027268000000000L) { return new DateTime(632027268000000000L, DateTimeKind.Utc); }
          if (ticks < 632160324000000000L) { return new DateTime(632160324000000000L, DateTimeKind.Utc); }
          if (ticks < 632347812000000000L) { return new DateTime(632347812000000000L, DateTimeKind.Utc); }
          if (ticks < 632474820000000000L) { return new DateTime(632474820000000000L, DateTimeKind.Utc); }
          if (ticks < 632662308000000000L) { return new DateTime(632662308000000000L, DateTimeKind.Utc); }
          if (ticks < 632789316000000000L) { return new DateTime(632789316000000000L, DateTimeKind.Utc); }
          if (ticks < 632976804000000000L) { return new DateTime(632976804000000000L, DateTimeKind.Utc); }
          return new DateTime(633103812000000000L, DateTimeKind.Utc);
        }
        if (ticks < 634682340000000000L)
        {
          if (ticks < 633291300000000000L) { return new DateTime(633291300000000000L, DateTimeKind.Utc); }
          if (ticks < 633424356000000000L) { return new DateTime(633424356000000000L, DateTimeKind.Utc); }
          if (ticks < 633605796000000000L) { return new DateTime(633605796000000000L, DateTimeKind.Utc); }
          if (ticks < 633738852000000000L) { return new DateTime(633738852000000000L, DateTimeKind.Utc); }
          if (ticks < 633920292000000000L) { return new DateTime(633920292000000000L, DateTimeKind.Utc); }
          if (ticks < 634053348000000000L) { return new DateTime(634053348000000000L, DateTimeKind.Utc); }
          if (ticks < 634240836000000000L) { return new DateTime(634240836000000000L, DateTimeKind.Utc); }
          if (ticks < 634367844000000000L) { return new DateTime(634367844000000000L, DateTimeKind.Utc); }
          if (ticks < 634555332000000000L) { return new DateTime(634555332000000000L, DateTimeKind.Utc); }
          return new DateTime(634682340000000000L, DateTimeKind.Utc);
        }
        // The rest of the first half is a flat run. Example: 634700000000000000 fails every nested
        // range test and returns 634869828000000000 here.
        if (ticks < 634869828000000000L) { return new DateTime(634869828000000000L, DateTimeKind.Utc); }
        if (ticks < 635002884000000000L) { return new DateTime(635002884000000000L, DateTimeKind.Utc); }
        if (ticks < 635184324000000000L) { return new DateTime(635184324000000000L, DateTimeKind.Utc); }
        if (ticks < 635317380000000000L) { return new DateTime(635317380000000000L, DateTimeKind.Utc); }
        if (ticks < 635498820000000000L) { return new DateTime(635498820000000000L, DateTimeKind.Utc); }
        if (ticks < 635631876000000000L) { return new DateTime(635631876000000000L, DateTimeKind.Utc); }
        if (ticks < 635813316000000000L) { return new DateTime(635813316000000000L, DateTimeKind.Utc); }
        if (ticks < 635946372000000000L) { return new DateTime(635946372000000000L, DateTimeKind.Utc); }
        if (ticks < 636133860000000000L) { return new DateTime(636133860000000000L, DateTimeKind.Utc); }
        // Values in [636133860000000000, 636260868000000000) get the top split itself.
        return new DateTime(636260868000000000L, DateTimeKind.Utc);
      }
      // Second part, block edge 637839396000000000, returned by this block's final branch.
      if (ticks < 637839396000000000L)
      {
        if (ticks < 636448356000000000L) { return new DateTime(636448356000000000L, DateTimeKind.Utc); }
        if (ticks < 636575364000000000L) { return new DateTime(636575364000000000L, DateTimeKind.Utc); }
        if (ticks < 636762852000000000L) { return new DateTime(636762852000000000L, DateTimeKind.Utc); }
        if (ticks < 636895908000000000L) { return new DateTime(636895908000000000L, DateTimeKind.Utc); }
        if (ticks < 637077348000000000L) { return new DateTime(637077348000000000L, DateTimeKind.Utc); }
        if (ticks < 637210404000000000L) { return new DateTime(637210404000000000L, DateTimeKind.Utc); }
        if (ticks < 637391844000000000L) { return new DateTime(637391844000000000L, DateTimeKind.Utc); }
        if (ticks < 637524900000000000L) { return new DateTime(637524900000000000L, DateTimeKind.Utc); }
        if (ticks < 637712388000000000L) { return new DateTime(637712388000000000L, DateTimeKind.Utc); }
        return new DateTime(637839396000000000L, DateTimeKind.Utc);
      }
      // Block edge 639417924000000000, returned by this block's final branch.
      if (ticks < 639417924000000000L)
      {
        if (ticks < 638026884000000000L) { return new DateTime(638026884000000000L, DateTimeKind.Utc); }
        if (ticks < 638153892000000000L) { return new DateTime(638153892000000000L, DateTimeKind.Utc); }
        if (ticks < 638341380000000000L) { return new DateTime(638341380000000000L, DateTimeKind.Utc); }
        if (ticks < 638474436000000000L) { return new DateTime(638474436000000000L, DateTimeKind.Utc); }
        if (ticks < 638655876000000000L) { return new DateTime(638655876000000000L, DateTimeKind.Utc); }
        if (ticks < 638788932000000000L) { return new DateTime(638788932000000000L, DateTimeKind.Utc); }
        if (ticks < 638970372000000000L) { return new DateTime(638970372000000000L, DateTimeKind.Utc); }
        if (ticks < 639103428000000000L) { return new DateTime(639103428000000000L, DateTimeKind.Utc); }
        if (ticks < 639284868000000000L) { return new DateTime(639284868000000000L, DateTimeKind.Utc); }
        return new DateTime(639417924000000000L, DateTimeKind.Utc);
      }
      // Block edge 640996452000000000, returned by this block's final branch.
      if (ticks < 640996452000000000L)
      {
        if (ticks < 639605412000000000L) { return new DateTime(639605412000000000L, DateTimeKind.Utc); }
        if (ticks < 639732420000000000L) { return new DateTime(639732420000000000L, DateTimeKind.Utc); }
        if (ticks < 639919908000000000L) { return new DateTime(639919908000000000L, DateTimeKind.Utc); }
        if (ticks < 640046916000000000L) { return new DateTime(640046916000000000L, DateTimeKind.Utc); }
        if (ticks < 640234404000000000L) { return new DateTime(640234404000000000L, DateTimeKind.Utc); }
        if (ticks < 640367460000000000L) { return new DateTime(640367460000000000L, DateTimeKind.Utc); }
        if (ticks < 640548900000000000L) { return new DateTime(640548900000000000L, DateTimeKind.Utc); }
        if (ticks < 640681956000000000L) { return new DateTime(640681956000000000L, DateTimeKind.Utc); }
        if (ticks < 640863396000000000L) { return new DateTime(640863396000000000L, DateTimeKind.Utc); }
        return new DateTime(640996452000000000L, DateTimeKind.Utc);
      }
      // Block edge 642574980000000000, returned by this block's final branch.
      if (ticks < 642574980000000000L)
      {
        if (ticks < 641183940000000000L) { return new DateTime(641183940000000000L, DateTimeKind.Utc); }
        if (ticks < 641310948000000000L) { return new DateTime(641310948000000000L, DateTimeKind.Utc); }
        if (ticks < 641498436000000000L) { return new DateTime(641498436000000000L, DateTimeKind.Utc); }
        if (ticks < 641625444000000000L) { return new DateTime(641625444000000000L, DateTimeKind.Utc); }
        if (ticks < 641812932000000000L) { return new DateTime(641812932000000000L, DateTimeKind.Utc); }
        if (ticks < 641939940000000000L) { return new DateTime(641939940000000000L, DateTimeKind.Utc); }
        if (ticks < 642127428000000000L) { return new DateTime(642127428000000000L, DateTimeKind.Utc); }
        if (ticks < 642260484000000000L) { return new DateTime(642260484000000000L, DateTimeKind.Utc); }
        if (ticks < 642441924000000000L) { return new DateTime(642441924000000000L, DateTimeKind.Utc); }
        return new DateTime(642574980000000000L, DateTimeKind.Utc);
      }
      // Last change shared with UtcToLocal, 642756420000000000.
      if (ticks < 642756420000000000L) { return new DateTime(642756420000000000L, DateTimeKind.Utc); }
      // The same constant comes back for any value at or past 642756420000000000, so the result is
      // later than the input only for inputs below it. The gap to the previous change,
      // 58680000000000 ticks or 5868000 seconds, matches the gap between the last two UTC
      // threshold values, 6210954000 and 6216822000.
      return new DateTime(642815100000000000L, DateTimeKind.Utc); // MAX DATE

    }

    /// <summary>
    /// Returns the cached UTC list, building it on the first call.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      // Fast path: once the list exists, later calls skip the lock entirely.
      if (_utcThresholds == null)
      {
        // The lock keeps concurrent first callers from each running the initializer and
        // overwriting one another's result.
        lock (_lockUtcObj)
        {
          // Second check inside the lock: a caller that waited while another built the list finds
          // the field set and returns the same list, so the initializer runs once per instance.
          if (_utcThresholds == null) { _utcThresholds = InitializeUtcThresholds(); }
        }
      }

      return _utcThresholds;
    }

    /// <summary>
    /// Builds the UTC thresholds in ascending order of their seconds values; each entry holds the
    /// offset in force up to its instant, not after it. The spacing matches UtcToLocal: 2390335200
    /// − 2379024000 = 11311200 seconds, and 604550232000000000 − 604437120000000000 ticks is also
    /// 11311200 seconds. The second entry holds 3600, and UtcToLocal adds one hour just below
    /// 604437120000000000.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      // Collects the entries; it is handed to a ReadOnlyCollection at the end.
      var thresholds = new List<ITimeZoneThreshold>();
      // Offsets for the first entry. Each later entry gets a fresh list, so no two thresholds
      // share an offsets list object.
      var offsetsCol = new List<ITimeZoneOffset>();

      // New min instant: 1901-01-01T00:00:00
      offsetsCol.Add(new TimeZoneOffset(2580, "LMT"));
      // 2379024000 − 1704151020 = 674872980 seconds, equal to (604437120000000000 −
      // 597688390200000000) / 10000000. This ties the entry to UtcToLocal's first bound, below
      // which the 43-minute offset, 2580 seconds, applies.
      var timeZoneThreshold = new TimeZoneThreshold(1704151020L, offsetsCol);            // Instant: 1;"1901-01-01T00:00:00Z";1901-01-01T00:43:00+00:43; UTC Instant: 1704151020;1900-12-31T23:43:00Z
      // Entries are added in strictly increasing order of their values, from here to the end of
      // the method.
      thresholds.Add(timeZoneThreshold);

      // Instant: 2;"1916-05-14T23:00:00Z";1916-05-15T01:00:00+02:00; UTC Instant: 2379024000;1916-05-14T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      // 3600 is the offset for the span that ends at the next value, matching UtcToLocal's
      // one-hour range [597688390200000000, 604437120000000000).
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 2379024000 corresponds to 604437120000000000 in the tick tables, where UtcToLocal switches
      // from one hour to two.
      timeZoneThreshold = new TimeZoneThreshold(2379024000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 3;"1916-09-30T23:00:00Z";1916-10-01T01:00:00+02:00; UTC Instant: 2390335200;1916-09-30T21:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // Holds 7200 because UtcToLocal adds two hours up to the matching bound 604550232000000000.
      timeZoneThreshold = new TimeZoneThreshold(2390335200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 4;"1944-09-03T23:00:00Z";1944-09-04T01:00:00+02:00; UTC Instant: 3143397600;1944-09-03T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3143397600 − 2390335200 = 753062400 seconds, the same as 612080856000000000 −
      // 604550232000000000 ticks divided by 10000000, the long one-hour span.
      timeZoneThreshold = new TimeZoneThreshold(3143397600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 5;"1945-04-01T23:00:00Z";1945-04-02T01:00:00+02:00; UTC Instant: 3213651600;1945-04-01T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // Holds 7200 for the two-hour span ending here; the pattern of 3600 then 7200 repeats for
      // the next several entries.
      timeZoneThreshold = new TimeZoneThreshold(3213651600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 6;"1945-09-16T23:00:00Z";1945-09-17T01:00:00+02:00; UTC Instant: 3226352400;1945-09-16T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3226352400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 7;"1946-04-14T23:00:00Z";1946-04-15T01:00:00+02:00; UTC Instant: 3242682000;1946-04-14T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3242682000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 8;"1946-10-06T23:00:00Z";1946-10-07T01:00:00+02:00; UTC Instant: 3258406800;1946-10-06T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3258406800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 9;"1947-05-04T23:00:00Z";1947-05-05T01:00:00+02:00; UTC Instant: 3274131600;1947-05-04T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3274131600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 10;"1947-10-05T23:00:00Z";1947-10-06T01:00:00+02:00; UTC Instant: 3289856400;1947-10-05T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3289856400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 11;"1948-05-02T23:00:00Z";1948-05-03T01:00:00+02:00; UTC Instant: 3305581200;1948-05-02T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3305581200L, offsetsCol);
      // 3305581200 is the last entry before a gap of 424483200 seconds to 3730064400, mirroring
      // UtcToLocal's span from 613702692000000000 to 617947524000000000.
      thresholds.Add(timeZoneThreshold);

      // Instant: 12;"1980-04-05T23:00:00Z";1980-04-06T01:00:00+02:00; UTC Instant: 3730064400;1980-04-05T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3600 for the span ending at 3730064400, matching UtcToLocal's one-hour range that ends at
      // 617947524000000000.
      timeZoneThreshold = new TimeZoneThreshold(3730064400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 13;"1980-09-27T23:00:00Z";1980-09-28T01:00:00+02:00; UTC Instant: 3746394000;1980-09-27T21:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 7200 for the span ending at 3746394000, which corresponds to UtcToLocal's bound
      // 618110820000000000.
      timeZoneThreshold = new TimeZoneThreshold(3746394000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 14;"1981-03-28T23:00:00Z";1981-03-29T01:00:00+02:00; UTC Instant: 3762118800;1981-03-28T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3762118800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 15;"1981-09-26T23:00:00Z";1981-09-27T01:00:00+02:00; UTC Instant: 3777843600;1981-09-26T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3777843600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 16;"1982-03-27T23:00:00Z";1982-03-28T01:00:00+02:00; UTC Instant: 3793568400;1982-03-27T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3793568400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 17;"1982-09-25T23:00:00Z";1982-09-26T01:00:00+02:00; UTC Instant: 3809293200;1982-09-25T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3809293200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 18;"1983-03-26T23:00:00Z";1983-03-27T01:00:00+02:00; UTC Instant: 3825018000;1983-03-26T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3825018000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 19;"1983-09-25T00:00:00Z";1983-09-25T02:00:00+02:00; UTC Instant: 3840741600;1983-09-24T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 3840742800 − 3825018000 = 15724800 seconds, matching 619054308000000000 −
      // 618897060000000000 ticks. This entry therefore lines up with UtcToLocal's bound
      // 619054308000000000.
      timeZoneThreshold = new TimeZoneThreshold(3840742800L, offsetsCol);               // TZ Shift described, new Instant (+1200): 3840741600/1983-09-24T22:00:00Z
      thresholds.Add(timeZoneThreshold);

      // Instant: 20;"1984-03-31T23:00:00Z";1984-04-01T01:00:00+02:00; UTC Instant: 3856467600;1984-03-31T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3856467600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 21;"1984-09-21T23:00:00Z";1984-09-22T01:00:00+02:00; UTC Instant: 3872192400;1984-09-21T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3872192400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 22;"1985-03-29T23:00:00Z";1985-03-30T01:00:00+02:00; UTC Instant: 3887917200;1985-03-29T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3887917200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 23;"1985-09-28T23:00:00Z";1985-09-29T01:00:00+02:00; UTC Instant: 3904246800;1985-09-28T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3904246800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 24;"1986-03-30T01:00:00Z";1986-03-30T02:00:00+01:00; UTC Instant: 3922995600;1986-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3922995600 corresponds to 619876836000000000, where UtcToLocal goes from one hour to two;
      // the entry holds the one hour in force before it.
      timeZoneThreshold = new TimeZoneThreshold(3922995600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 25;"1986-09-28T01:00:00Z";1986-09-28T03:00:00+02:00; UTC Instant: 3935696400;1986-09-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 7200 for the span ending at 3935696400, which corresponds to 620003844000000000.
      timeZoneThreshold = new TimeZoneThreshold(3935696400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 26;"1996-10-27T01:00:00Z";1996-10-27T02:00:00+01:00; UTC Instant: 4386438000;1996-10-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // Holds 3600, as does the next entry. UtcToLocal adds one hour on both sides of the matching
      // bound 624511260000000000, so this entry marks no change of offset.
      timeZoneThreshold = new TimeZoneThreshold(4386438000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 27;"1997-03-30T01:00:00Z";1997-03-30T02:00:00+01:00; UTC Instant: 4394739600;1997-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // Second consecutive 3600 entry, ending at 4394739600, which corresponds to
      // 624594276000000000, where two hours begin.
      timeZoneThreshold = new TimeZoneThreshold(4394739600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 28;"1997-10-26T01:00:00Z";1997-10-26T03:00:00+02:00; UTC Instant: 4409859600;1997-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 7200 for the span ending at 4409859600, which corresponds to 624745476000000000, a change
      // from two hours to one.
      timeZoneThreshold = new TimeZoneThreshold(4409859600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 29;"1998-03-29T01:00:00Z";1998-03-29T02:00:00+01:00; UTC Instant: 4425584400;1998-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4425584400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 30;"1998-10-25T01:00:00Z";1998-10-25T03:00:00+02:00; UTC Instant: 4441309200;1998-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4441309200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 31;"1999-03-28T01:00:00Z";1999-03-28T02:00:00+01:00; UTC Instant: 4457034000;1999-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4457034000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 32;"1999-10-31T01:00:00Z";1999-10-31T03:00:00+02:00; UTC Instant: 4472758800;1999-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4472758800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 33;"2000-03-26T01:00:00Z";2000-03-26T02:00:00+01:00; UTC Instant: 4488483600;2000-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4488483600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 34;"2000-10-29T01:00:00Z";2000-10-29T03:00:00+02:00; UTC Instant: 4504208400;2000-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4504208400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 35;"2001-03-25T01:00:00Z";2001-03-25T02:00:00+01:00; UTC Instant: 4519933200;2001-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4519933200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 36;"2001-10-28T01:00:00Z";2001-10-28T03:00:00+02:00; UTC Instant: 4536262800;2001-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4536262800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 37;"2002-03-31T01:00:00Z";2002-03-31T02:00:00+01:00; UTC Instant: 4551987600;2002-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4551987600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 38;"2002-10-27T01:00:00Z";2002-10-27T03:00:00+02:00; UTC Instant: 4567712400;2002-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4567712400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 39;"2003-03-30T01:00:00Z";2003-03-30T02:00:00+01:00; UTC Instant: 4583437200;2003-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4583437200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 40;"2003-10-26T01:00:00Z";2003-10-26T03:00:00+02:00; UTC Instant: 4599162000;2003-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4599162000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 41;"2004-03-28T01:00:00Z";2004-03-28T02:00:00+01:00; UTC Instant: 4614886800;2004-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4614886800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 42;"2004-10-31T01:00:00Z";2004-10-31T03:00:00+02:00; UTC Instant: 4630611600;2004-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4630611600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 43;"2005-03-27T01:00:00Z";2005-03-27T02:00:00+01:00; UTC Instant: 4646336400;2005-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4646336400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 44;"2005-10-30T01:00:00Z";2005-10-30T03:00:00+02:00; UTC Instant: 4662061200;2005-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4662061200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 45;"2006-03-26T01:00:00Z";2006-03-26T02:00:00+01:00; UTC Instant: 4677786000;2006-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4677786000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 46;"2006-10-29T01:00:00Z";2006-10-29T03:00:00+02:00; UTC Instant: 4693510800;2006-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4693510800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 47;"2007-03-25T01:00:00Z";2007-03-25T02:00:00+01:00; UTC Instant: 4709235600;2007-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4709235600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 48;"2007-10-28T01:00:00Z";2007-10-28T03:00:00+02:00; UTC Instant: 4725565200;2007-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4725565200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 49;"2008-03-30T01:00:00Z";2008-03-30T02:00:00+01:00; UTC Instant: 4741290000;2008-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4741290000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 50;"2008-10-26T01:00:00Z";2008-10-26T03:00:00+02:00; UTC Instant: 4757014800;2008-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4757014800L, offsetsCol);
      // 4757014800 − 4741290000 = 15724800 seconds, the same as 628217028000000000 −
      // 628059780000000000 ticks, one of UtcToLocal's block edges.
      thresholds.Add(timeZoneThreshold);

      // Instant: 51;"2009-03-29T01:00:00Z";2009-03-29T02:00:00+01:00; UTC Instant: 4772739600;2009-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4772739600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 52;"2009-10-25T01:00:00Z";2009-10-25T03:00:00+02:00; UTC Instant: 4788464400;2009-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4788464400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 53;"2010-03-28T01:00:00Z";2010-03-28T02:00:00+01:00; UTC Instant: 4804189200;2010-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4804189200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 54;"2010-10-31T01:00:00Z";2010-10-31T03:00:00+02:00; UTC Instant: 4819914000;2010-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4819914000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 55;"2011-03-27T01:00:00Z";2011-03-27T02:00:00+01:00; UTC Instant: 4835638800;2011-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4835638800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 56;"2011-10-30T01:00:00Z";2011-10-30T03:00:00+02:00; UTC Instant: 4851363600;2011-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4851363600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 57;"2012-03-25T01:00:00Z";2012-03-25T02:00:00+01:00; UTC Instant: 4867088400;2012-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4867088400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 58;"2012-10-28T01:00:00Z";2012-10-28T03:00:00+02:00; UTC Instant: 4882813200;2012-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4882813200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 59;"2013-03-31T01:00:00Z";2013-03-31T02:00:00+01:00; UTC Instant: 4899142800;2013-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4899142800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 60;"2013-10-27T01:00:00Z";2013-10-27T03:00:00+02:00; UTC Instant: 4917286800;2013-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4917286800L, offsetsCol);
      // 4917286800 corresponds to 629819748000000000. The next gap, 13305600 seconds (154 days),
      // matches the shorter spans that begin in the tick tables from there.
      thresholds.Add(timeZoneThreshold);

      // Instant: 61;"2014-03-30T01:00:00Z";2014-03-30T02:00:00+01:00; UTC Instant: 4930592400;2014-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4930592400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 62;"2014-10-26T01:00:00Z";2014-10-26T03:00:00+02:00; UTC Instant: 4948736400;2014-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4948736400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 63;"2015-03-29T01:00:00Z";2015-03-29T02:00:00+01:00; UTC Instant: 4962042000;2015-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4962042000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 64;"2015-10-25T01:00:00Z";2015-10-25T03:00:00+02:00; UTC Instant: 4980186000;2015-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4980186000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 65;"2016-03-27T01:00:00Z";2016-03-27T02:00:00+01:00; UTC Instant: 4993491600;2016-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4993491600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 66;"2016-10-30T01:00:00Z";2016-10-30T03:00:00+02:00; UTC Instant: 5012240400;2016-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 5012240400 − 4993491600 = 18748800 seconds, equal to 630769284000000000 −
      // 630581796000000000 ticks.
      timeZoneThreshold = new TimeZoneThreshold(5012240400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 67;"2017-03-26T01:00:00Z";2017-03-26T02:00:00+01:00; UTC Instant: 5024941200;2017-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5024941200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 68;"2017-10-29T01:00:00Z";2017-10-29T03:00:00+02:00; UTC Instant: 5043690000;2017-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5043690000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 69;"2018-03-25T01:00:00Z";2018-03-25T02:00:00+01:00; UTC Instant: 5056390800;2018-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5056390800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 70;"2018-10-28T01:00:00Z";2018-10-28T03:00:00+02:00; UTC Instant: 5075139600;2018-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5075139600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 71;"2019-03-31T01:00:00Z";2019-03-31T02:00:00+01:00; UTC Instant: 5088445200;2019-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5088445200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 72;"2019-10-27T01:00:00Z";2019-10-27T03:00:00+02:00; UTC Instant: 5106589200;2019-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5106589200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 73;"2020-03-29T01:00:00Z";2020-03-29T02:00:00+01:00; UTC Instant: 5119894800;2020-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5119894800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 74;"2020-10-25T01:00:00Z";2020-10-25T03:00:00+02:00; UTC Instant: 5138038800;2020-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5138038800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 75;"2021-03-28T01:00:00Z";2021-03-28T02:00:00+01:00; UTC Instant: 5151344400;2021-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5151344400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 76;"2021-10-31T01:00:00Z";2021-10-31T03:00:00+02:00; UTC Instant: 5170093200;2021-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5170093200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 77;"2022-03-27T01:00:00Z";2022-03-27T02:00:00+01:00; UTC Instant: 5182794000;2022-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5182794000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 78;"2022-10-30T01:00:00Z";2022-10-30T03:00:00+02:00; UTC Instant: 5201542800;2022-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5201542800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 79;"2023-03-26T01:00:00Z";2023-03-26T02:00:00+01:00; UTC Instant: 5214243600;2023-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5214243600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 80;"2023-10-29T01:00:00Z";2023-10-29T03:00:00+02:00; UTC Instant: 5232992400;2023-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5232992400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 81;"2024-03-31T01:00:00Z";2024-03-31T02:00:00+01:00; UTC Instant: 5245693200;2024-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5245693200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 82;"2024-10-27T01:00:00Z";2024-10-27T03:00:00+02:00; UTC Instant: 5264442000;2024-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5264442000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 83;"2025-03-30T01:00:00Z";2025-03-30T02:00:00+01:00; UTC Instant: 5277747600;2025-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5277747600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 84;"2025-10-26T01:00:00Z";2025-10-26T03:00:00+02:00; UTC Instant: 5295891600;2025-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5295891600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 85;"2026-03-29T01:00:00Z";2026-03-29T02:00:00+01:00; UTC Instant: 5309197200;2026-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5309197200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 86;"2026-10-25T01:00:00Z";2026-10-25T03:00:00+02:00; UTC Instant: 5327341200;2026-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5327341200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 87;"2027-03-28T01:00:00Z";2027-03-28T02:00:00+01:00; UTC Instant: 5340646800;2027-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5340646800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 88;"2027-10-31T01:00:00Z";2027-10-31T03:00:00+02:00; UTC Instant: 5359395600;2027-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5359395600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 89;"2028-03-26T01:00:00Z";2028-03-26T02:00:00+01:00; UTC Instant: 5372096400;2028-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5372096400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 90;"2028-10-29T01:00:00Z";2028-10-29T03:00:00+02:00; UTC Instant: 5390845200;2028-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5390845200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 91;"2029-03-25T01:00:00Z";2029-03-25T02:00:00+01:00; UTC Instant: 5403546000;2029-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5403546000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 92;"2029-10-28T01:00:00Z";2029-10-28T03:00:00+02:00; UTC Instant: 5422294800;2029-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5422294800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 93;"2030-03-31T01:00:00Z";2030-03-31T02:00:00+01:00; UTC Instant: 5435600400;2030-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5435600400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 94;"2030-10-27T01:00:00Z";2030-10-27T03:00:00+02:00; UTC Instant: 5453744400;2030-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5453744400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 95;"2031-03-30T01:00:00Z";2031-03-30T02:00:00+01:00; UTC Instant: 5467050000;2031-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5467050000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 96;"2031-10-26T01:00:00Z";2031-10-26T03:00:00+02:00; UTC Instant: 5485194000;2031-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5485194000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 97;"2032-03-28T01:00:00Z";2032-03-28T02:00:00+01:00; UTC Instant: 5498499600;2032-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5498499600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 98;"2032-10-31T01:00:00Z";2032-10-31T03:00:00+02:00; UTC Instant: 5516643600;2032-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5516643600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 99;"2033-03-27T01:00:00Z";2033-03-27T02:00:00+01:00; UTC Instant: 5529949200;2033-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5529949200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 100;"2033-10-30T01:00:00Z";2033-10-30T03:00:00+02:00; UTC Instant: 5548698000;2033-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5548698000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 101;"2034-03-26T01:00:00Z";2034-03-26T02:00:00+01:00; UTC Instant: 5561398800;2034-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5561398800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 102;"2034-10-29T01:00:00Z";2034-10-29T03:00:00+02:00; UTC Instant: 5580147600;2034-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5580147600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 103;"2035-03-25T01:00:00Z";2035-03-25T02:00:00+01:00; UTC Instant: 5592848400;2035-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5592848400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 104;"2035-10-28T01:00:00Z";2035-10-28T03:00:00+02:00; UTC Instant: 5611597200;2035-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5611597200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 105;"2036-03-30T01:00:00Z";2036-03-30T02:00:00+01:00; UTC Instant: 5624902800;2036-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5624902800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 106;"2036-10-26T01:00:00Z";2036-10-26T03:00:00+02:00; UTC Instant: 5643046800;2036-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5643046800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 107;"2037-03-29T01:00:00Z";2037-03-29T02:00:00+01:00; UTC Instant: 5656352400;2037-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5656352400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 108;"2037-10-25T01:00:00Z";2037-10-25T03:00:00+02:00; UTC Instant: 5674496400;2037-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5674496400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 109;"2038-03-28T01:00:00Z";2038-03-28T02:00:00+01:00; UTC Instant: 5687802000;2038-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5687802000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 110;"2038-10-31T01:00:00Z";2038-10-31T03:00:00+02:00; UTC Instant: 5706550800;2038-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 5706550800 − 5687802000 = 18748800 seconds, equal to 637712388000000000 −
      // 637524900000000000 ticks, UtcToLocal's edge for its first second-half block.
      timeZoneThreshold = new TimeZoneThreshold(5706550800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 111;"2039-03-27T01:00:00Z";2039-03-27T02:00:00+01:00; UTC Instant: 5719251600;2039-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5719251600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 112;"2039-10-30T01:00:00Z";2039-10-30T03:00:00+02:00; UTC Instant: 5738000400;2039-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5738000400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 113;"2040-03-25T01:00:00Z";2040-03-25T02:00:00+01:00; UTC Instant: 5750701200;2040-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5750701200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 114;"2040-10-28T01:00:00Z";2040-10-28T03:00:00+02:00; UTC Instant: 5769450000;2040-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5769450000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 115;"2041-03-31T01:00:00Z";2041-03-31T02:00:00+01:00; UTC Instant: 5782755600;2041-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5782755600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 116;"2041-10-27T01:00:00Z";2041-10-27T03:00:00+02:00; UTC Instant: 5800899600;2041-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5800899600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 117;"2042-03-30T01:00:00Z";2042-03-30T02:00:00+01:00; UTC Instant: 5814205200;2042-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5814205200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 118;"2042-10-26T01:00:00Z";2042-10-26T03:00:00+02:00; UTC Instant: 5832349200;2042-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5832349200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 119;"2043-03-29T01:00:00Z";2043-03-29T02:00:00+01:00; UTC Instant: 5845654800;2043-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5845654800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 120;"2043-10-25T01:00:00Z";2043-10-25T03:00:00+02:00; UTC Instant: 5863798800;2043-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5863798800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 121;"2044-03-27T01:00:00Z";2044-03-27T02:00:00+01:00; UTC Instant: 5877104400;2044-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5877104400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 122;"2044-10-30T01:00:00Z";2044-10-30T03:00:00+02:00; UTC Instant: 5895853200;2044-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5895853200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 123;"2045-03-26T01:00:00Z";2045-03-26T02:00:00+01:00; UTC Instant: 5908554000;2045-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5908554000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 124;"2045-10-29T01:00:00Z";2045-10-29T03:00:00+02:00; UTC Instant: 5927302800;2045-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5927302800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 125;"2046-03-25T01:00:00Z";2046-03-25T02:00:00+01:00; UTC Instant: 5940003600;2046-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5940003600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 126;"2046-10-28T01:00:00Z";2046-10-28T03:00:00+02:00; UTC Instant: 5958752400;2046-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5958752400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 127;"2047-03-31T01:00:00Z";2047-03-31T02:00:00+01:00; UTC Instant: 5972058000;2047-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5972058000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 128;"2047-10-27T01:00:00Z";2047-10-27T03:00:00+02:00; UTC Instant: 5990202000;2047-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5990202000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 129;"2048-03-29T01:00:00Z";2048-03-29T02:00:00+01:00; UTC Instant: 6003507600;2048-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6003507600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 130;"2048-10-25T01:00:00Z";2048-10-25T03:00:00+02:00; UTC Instant: 6021651600;2048-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6021651600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 131;"2049-03-28T01:00:00Z";2049-03-28T02:00:00+01:00; UTC Instant: 6034957200;2049-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6034957200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 132;"2049-10-31T01:00:00Z";2049-10-31T03:00:00+02:00; UTC Instant: 6053706000;2049-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6053706000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 133;"2050-03-27T01:00:00Z";2050-03-27T02:00:00+01:00; UTC Instant: 6066406800;2050-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6066406800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 134;"2050-10-30T01:00:00Z";2050-10-30T03:00:00+02:00; UTC Instant: 6085155600;2050-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6085155600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 135;"2051-03-26T01:00:00Z";2051-03-26T02:00:00+01:00; UTC Instant: 6097856400;2051-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6097856400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 136;"2051-10-29T01:00:00Z";2051-10-29T03:00:00+02:00; UTC Instant: 6116605200;2051-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6116605200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 137;"2052-03-31T01:00:00Z";2052-03-31T02:00:00+01:00; UTC Instant: 6129306000;2052-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6129306000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 138;"2052-10-27T01:00:00Z";2052-10-27T03:00:00+02:00; UTC Instant: 6148054800;2052-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6148054800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 139;"2053-03-29T01:00:00Z";2053-03-29T02:00:00+01:00; UTC Instant: 6161360400;2053-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6161360400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 140;"2053-10-25T01:00:00Z";2053-10-25T03:00:00+02:00; UTC Instant: 6179504400;2053-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6179504400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 141;"2054-03-28T01:00:00Z";2054-03-28T02:00:00+01:00; UTC Instant: 6192810000;2054-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 6192810000 corresponds to 642574980000000000, where the tick tables switch to two hours
      // for the last time.
      timeZoneThreshold = new TimeZoneThreshold(6192810000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 142;"2054-10-31T01:00:00Z";2054-10-31T03:00:00+02:00; UTC Instant: 6210954000;2054-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 6210954000 corresponds to 642756420000000000, the last bound UtcToLocal tests. The
      // 18144000-second gap from the previous entry matches the 210-day tick span.
      timeZoneThreshold = new TimeZoneThreshold(6210954000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Instant: 143;"2055-03-27T01:00:00Z";2055-03-27T02:00:00+01:00; UTC Instant: 6216822000;2055-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // Final entry, 5868000 seconds after the previous one. In the tick methods, the matching
      // value 642815100000000000 appears only as GetNextDSTChange's last return, while UtcToLocal
      // keeps one hour with no end.
      timeZoneThreshold = new TimeZoneThreshold(6216822000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // The list is wrapped in a ReadOnlyCollection, so holders of the returned IReadOnlyList
      // cannot add or remove entries through it.
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

    /// <summary>
    /// Same double-checked pattern as GetUtcThresholds but with its own lock, so a first call here
    /// never waits for the UTC list to be built.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
    {
      // Fast path once the local list exists.
      if (_localThresholds == null)
      {
        lock (_lockLocalObj)
        {
          // Re-checked under _lockLocalObj, so only the first caller to take the lock runs
          // InitializeLocalThresholds; callers that waited return its list.
          if (_localThresholds == null) { _localThresholds = InitializeLocalThresholds(); }
        }
      }
      return _localThresholds;
    }

    /// <summary>
    /// Places the same changes on the wall-clock scale. A plain entry sits at its UTC value plus
    /// the offset in force after the change. Where the offset drops by an hour, a b entry follows
    /// 3600 seconds later, at the UTC value plus the earlier offset, holding both offsets. Example:
    /// 2390335200 + 3600 = 2390338800 and 2390335200 + 7200 = 2390342400.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      // Values stay ascending, and each b entry is exactly 3600 above its plain entry, so order
      // also holds within every pair.
      var thresholds = new List<ITimeZoneThreshold>();
      var offsetsCol = new List<ITimeZoneOffset>();

      // 1;"1901-01-01T00:00:00Z";1901-01-01T00:43:00+00:43; UTC Instant: 1704151020;1900-12-31T23:43:00Z
      // New min instant: 1901-01-01T00:00:00
      offsetsCol.Add(new TimeZoneOffset(2580, "LMT"));
      // 1704154620 = 1704151020 + 3600. The 17 minutes of wall time skipped at this change, from
      // 1704151020 + 2580 to 1704151020 + 3600, still count under the 2580 offset, as in
      // LocalToUtc below 597688426200000000.
      var timeZoneThreshold = new TimeZoneThreshold(1704154620L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 2;"1916-05-14T23:00:00Z";1916-05-15T01:00:00+02:00; UTC Instant: 2379024000;1916-05-14T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 2379031200 = 2379024000 + 7200. The offset grows here, so the skipped hour [2379027600,
      // 2379031200) falls inside the 3600 period, and no b entry is needed because no wall time
      // repeats.
      timeZoneThreshold = new TimeZoneThreshold(2379031200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 3;"1916-09-30T23:00:00Z";1916-10-01T01:00:00+02:00; UTC Instant: 2390335200;1916-09-30T21:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 2390338800 = 2390335200 + 3600, the earliest wall time that can also be read with the
      // later one-hour offset; up to here only 7200 applies.
      timeZoneThreshold = new TimeZoneThreshold(2390338800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 3b;"1916-09-30T23:00:00Z";1916-10-01T01:00:00+02:00; UTC Instant: 2390335200;1916-09-30T21:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // Two offsets in one entry, listed in the order 7200 then 3600: the offset before the change
      // comes first.
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 2390342400 = 2390335200 + 7200. Wall times from 2390338800 to here occur twice; LocalToUtc
      // resolves the matching ticks by subtracting two hours.
      timeZoneThreshold = new TimeZoneThreshold(2390342400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 4;"1944-09-03T23:00:00Z";1944-09-04T01:00:00+02:00; UTC Instant: 3143397600;1944-09-03T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3143404800 = 3143397600 + 7200, a growing offset, so there is no b entry.
      timeZoneThreshold = new TimeZoneThreshold(3143404800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 5;"1945-04-01T23:00:00Z";1945-04-02T01:00:00+02:00; UTC Instant: 3213651600;1945-04-01T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 3213655200 = 3213651600 + 3600, where the repeated hour begins.
      timeZoneThreshold = new TimeZoneThreshold(3213655200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 5b;"1945-04-01T23:00:00Z";1945-04-02T01:00:00+02:00; UTC Instant: 3213651600;1945-04-01T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3213658800 = 3213651600 + 7200, the end of the repeated hour; 3600 seconds of wall time
      // carry both offsets.
      timeZoneThreshold = new TimeZoneThreshold(3213658800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 6;"1945-09-16T23:00:00Z";1945-09-17T01:00:00+02:00; UTC Instant: 3226352400;1945-09-16T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3226359600 = 3226352400 + 7200, a growing offset with no b entry.
      timeZoneThreshold = new TimeZoneThreshold(3226359600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 7;"1946-04-14T23:00:00Z";1946-04-15T01:00:00+02:00; UTC Instant: 3242682000;1946-04-14T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3242685600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 7b;"1946-04-14T23:00:00Z";1946-04-15T01:00:00+02:00; UTC Instant: 3242682000;1946-04-14T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3242689200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 8;"1946-10-06T23:00:00Z";1946-10-07T01:00:00+02:00; UTC Instant: 3258406800;1946-10-06T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3258414000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 9;"1947-05-04T23:00:00Z";1947-05-05T01:00:00+02:00; UTC Instant: 3274131600;1947-05-04T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3274135200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 9b;"1947-05-04T23:00:00Z";1947-05-05T01:00:00+02:00; UTC Instant: 3274131600;1947-05-04T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3274138800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 10;"1947-10-05T23:00:00Z";1947-10-06T01:00:00+02:00; UTC Instant: 3289856400;1947-10-05T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3289863600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 11;"1948-05-02T23:00:00Z";1948-05-03T01:00:00+02:00; UTC Instant: 3305581200;1948-05-02T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3305584800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 11b;"1948-05-02T23:00:00Z";1948-05-03T01:00:00+02:00; UTC Instant: 3305581200;1948-05-02T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3305588400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 12;"1980-04-05T23:00:00Z";1980-04-06T01:00:00+02:00; UTC Instant: 3730064400;1980-04-05T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3730071600 = 3730064400 + 7200, ending the long 3600 period that follows the b entry at
      // 3305588400.
      timeZoneThreshold = new TimeZoneThreshold(3730071600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 13;"1980-09-27T23:00:00Z";1980-09-28T01:00:00+02:00; UTC Instant: 3746394000;1980-09-27T21:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 3746397600 = 3746394000 + 3600, the start of a repeated hour.
      timeZoneThreshold = new TimeZoneThreshold(3746397600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 13b;"1980-09-27T23:00:00Z";1980-09-28T01:00:00+02:00; UTC Instant: 3746394000;1980-09-27T21:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3746401200 = 3746394000 + 7200, the end of that repeated hour.
      timeZoneThreshold = new TimeZoneThreshold(3746401200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 14;"1981-03-28T23:00:00Z";1981-03-29T01:00:00+02:00; UTC Instant: 3762118800;1981-03-28T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3762126000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 15;"1981-09-26T23:00:00Z";1981-09-27T01:00:00+02:00; UTC Instant: 3777843600;1981-09-26T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3777847200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 15b;"1981-09-26T23:00:00Z";1981-09-27T01:00:00+02:00; UTC Instant: 3777843600;1981-09-26T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3777850800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 16;"1982-03-27T23:00:00Z";1982-03-28T01:00:00+02:00; UTC Instant: 3793568400;1982-03-27T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3793575600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 17;"1982-09-25T23:00:00Z";1982-09-26T01:00:00+02:00; UTC Instant: 3809293200;1982-09-25T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3809296800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 17b;"1982-09-25T23:00:00Z";1982-09-26T01:00:00+02:00; UTC Instant: 3809293200;1982-09-25T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3809300400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 18;"1983-03-26T23:00:00Z";1983-03-27T01:00:00+02:00; UTC Instant: 3825018000;1983-03-26T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3825025200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 19;"1983-09-25T00:00:00Z";1983-09-25T02:00:00+02:00; UTC Instant: 3840741600;1983-09-24T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 3840746400 = 3840742800 + 3600, built from the UTC entry's value 3840742800.
      timeZoneThreshold = new TimeZoneThreshold(3840746400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 19b;"1983-09-25T00:00:00Z";1983-09-25T02:00:00+02:00; UTC Instant: 3840741600;1983-09-24T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3840750000 = 3840742800 + 7200, 3600 above the plain entry, like every other b entry.
      timeZoneThreshold = new TimeZoneThreshold(3840750000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 20;"1984-03-31T23:00:00Z";1984-04-01T01:00:00+02:00; UTC Instant: 3856467600;1984-03-31T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3856474800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 21;"1984-09-21T23:00:00Z";1984-09-22T01:00:00+02:00; UTC Instant: 3872192400;1984-09-21T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3872196000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 21b;"1984-09-21T23:00:00Z";1984-09-22T01:00:00+02:00; UTC Instant: 3872192400;1984-09-21T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3872199600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 22;"1985-03-29T23:00:00Z";1985-03-30T01:00:00+02:00; UTC Instant: 3887917200;1985-03-29T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3887924400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 23;"1985-09-28T23:00:00Z";1985-09-29T01:00:00+02:00; UTC Instant: 3904246800;1985-09-28T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(3904250400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 23b;"1985-09-28T23:00:00Z";1985-09-29T01:00:00+02:00; UTC Instant: 3904246800;1985-09-28T22:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(3904254000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 24;"1986-03-30T01:00:00Z";1986-03-30T02:00:00+01:00; UTC Instant: 3922995600;1986-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3923002800 = 3922995600 + 7200, a growing offset with no b entry.
      timeZoneThreshold = new TimeZoneThreshold(3923002800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 25;"1986-09-28T01:00:00Z";1986-09-28T03:00:00+02:00; UTC Instant: 3935696400;1986-09-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 3935700000 = 3935696400 + 3600, the start of a repeated hour.
      timeZoneThreshold = new TimeZoneThreshold(3935700000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 25b;"1986-09-28T01:00:00Z";1986-09-28T03:00:00+02:00; UTC Instant: 3935696400;1986-09-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 3935703600 = 3935696400 + 7200, the end of that repeated hour.
      timeZoneThreshold = new TimeZoneThreshold(3935703600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 26;"1996-10-27T01:00:00Z";1996-10-27T02:00:00+01:00; UTC Instant: 4386438000;1996-10-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 4386441600 = 4386438000 + 3600. The offset is 3600 on both sides, so nothing is skipped or
      // repeated and no b entry follows.
      timeZoneThreshold = new TimeZoneThreshold(4386441600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 27;"1997-03-30T01:00:00Z";1997-03-30T02:00:00+01:00; UTC Instant: 4394739600;1997-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 4394746800 = 4394739600 + 7200, a growing offset with no b entry.
      timeZoneThreshold = new TimeZoneThreshold(4394746800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 28;"1997-10-26T01:00:00Z";1997-10-26T03:00:00+02:00; UTC Instant: 4409859600;1997-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 4409863200 = 4409859600 + 3600, the start of a repeated hour. From here the list
      // alternates between one plain entry and a pair with a b entry.
      timeZoneThreshold = new TimeZoneThreshold(4409863200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 28b;"1997-10-26T01:00:00Z";1997-10-26T03:00:00+02:00; UTC Instant: 4409859600;1997-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 4409866800 = 4409859600 + 7200, the end of that repeated hour.
      timeZoneThreshold = new TimeZoneThreshold(4409866800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 29;"1998-03-29T01:00:00Z";1998-03-29T02:00:00+01:00; UTC Instant: 4425584400;1998-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4425591600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 30;"1998-10-25T01:00:00Z";1998-10-25T03:00:00+02:00; UTC Instant: 4441309200;1998-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4441312800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 30b;"1998-10-25T01:00:00Z";1998-10-25T03:00:00+02:00; UTC Instant: 4441309200;1998-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4441316400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 31;"1999-03-28T01:00:00Z";1999-03-28T02:00:00+01:00; UTC Instant: 4457034000;1999-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4457041200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 32;"1999-10-31T01:00:00Z";1999-10-31T03:00:00+02:00; UTC Instant: 4472758800;1999-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4472762400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 32b;"1999-10-31T01:00:00Z";1999-10-31T03:00:00+02:00; UTC Instant: 4472758800;1999-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4472766000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 33;"2000-03-26T01:00:00Z";2000-03-26T02:00:00+01:00; UTC Instant: 4488483600;2000-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4488490800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 34;"2000-10-29T01:00:00Z";2000-10-29T03:00:00+02:00; UTC Instant: 4504208400;2000-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4504212000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 34b;"2000-10-29T01:00:00Z";2000-10-29T03:00:00+02:00; UTC Instant: 4504208400;2000-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4504215600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 35;"2001-03-25T01:00:00Z";2001-03-25T02:00:00+01:00; UTC Instant: 4519933200;2001-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4519940400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 36;"2001-10-28T01:00:00Z";2001-10-28T03:00:00+02:00; UTC Instant: 4536262800;2001-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4536266400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 36b;"2001-10-28T01:00:00Z";2001-10-28T03:00:00+02:00; UTC Instant: 4536262800;2001-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4536270000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 37;"2002-03-31T01:00:00Z";2002-03-31T02:00:00+01:00; UTC Instant: 4551987600;2002-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4551994800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 38;"2002-10-27T01:00:00Z";2002-10-27T03:00:00+02:00; UTC Instant: 4567712400;2002-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4567716000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 38b;"2002-10-27T01:00:00Z";2002-10-27T03:00:00+02:00; UTC Instant: 4567712400;2002-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4567719600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 39;"2003-03-30T01:00:00Z";2003-03-30T02:00:00+01:00; UTC Instant: 4583437200;2003-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4583444400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 40;"2003-10-26T01:00:00Z";2003-10-26T03:00:00+02:00; UTC Instant: 4599162000;2003-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4599165600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 40b;"2003-10-26T01:00:00Z";2003-10-26T03:00:00+02:00; UTC Instant: 4599162000;2003-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4599169200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 41;"2004-03-28T01:00:00Z";2004-03-28T02:00:00+01:00; UTC Instant: 4614886800;2004-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4614894000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 42;"2004-10-31T01:00:00Z";2004-10-31T03:00:00+02:00; UTC Instant: 4630611600;2004-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4630615200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 42b;"2004-10-31T01:00:00Z";2004-10-31T03:00:00+02:00; UTC Instant: 4630611600;2004-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4630618800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 43;"2005-03-27T01:00:00Z";2005-03-27T02:00:00+01:00; UTC Instant: 4646336400;2005-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4646343600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 44;"2005-10-30T01:00:00Z";2005-10-30T03:00:00+02:00; UTC Instant: 4662061200;2005-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4662064800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 44b;"2005-10-30T01:00:00Z";2005-10-30T03:00:00+02:00; UTC Instant: 4662061200;2005-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4662068400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 45;"2006-03-26T01:00:00Z";2006-03-26T02:00:00+01:00; UTC Instant: 4677786000;2006-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4677793200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 46;"2006-10-29T01:00:00Z";2006-10-29T03:00:00+02:00; UTC Instant: 4693510800;2006-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4693514400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 46b;"2006-10-29T01:00:00Z";2006-10-29T03:00:00+02:00; UTC Instant: 4693510800;2006-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4693518000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 47;"2007-03-25T01:00:00Z";2007-03-25T02:00:00+01:00; UTC Instant: 4709235600;2007-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4709242800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 48;"2007-10-28T01:00:00Z";2007-10-28T03:00:00+02:00; UTC Instant: 4725565200;2007-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4725568800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 48b;"2007-10-28T01:00:00Z";2007-10-28T03:00:00+02:00; UTC Instant: 4725565200;2007-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4725572400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 49;"2008-03-30T01:00:00Z";2008-03-30T02:00:00+01:00; UTC Instant: 4741290000;2008-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4741297200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 50;"2008-10-26T01:00:00Z";2008-10-26T03:00:00+02:00; UTC Instant: 4757014800;2008-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4757018400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 50b;"2008-10-26T01:00:00Z";2008-10-26T03:00:00+02:00; UTC Instant: 4757014800;2008-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4757022000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 51;"2009-03-29T01:00:00Z";2009-03-29T02:00:00+01:00; UTC Instant: 4772739600;2009-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4772746800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 52;"2009-10-25T01:00:00Z";2009-10-25T03:00:00+02:00; UTC Instant: 4788464400;2009-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4788468000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 52b;"2009-10-25T01:00:00Z";2009-10-25T03:00:00+02:00; UTC Instant: 4788464400;2009-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4788471600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 53;"2010-03-28T01:00:00Z";2010-03-28T02:00:00+01:00; UTC Instant: 4804189200;2010-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4804196400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 54;"2010-10-31T01:00:00Z";2010-10-31T03:00:00+02:00; UTC Instant: 4819914000;2010-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4819917600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 54b;"2010-10-31T01:00:00Z";2010-10-31T03:00:00+02:00; UTC Instant: 4819914000;2010-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4819921200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 55;"2011-03-27T01:00:00Z";2011-03-27T02:00:00+01:00; UTC Instant: 4835638800;2011-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4835646000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 56;"2011-10-30T01:00:00Z";2011-10-30T03:00:00+02:00; UTC Instant: 4851363600;2011-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4851367200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 56b;"2011-10-30T01:00:00Z";2011-10-30T03:00:00+02:00; UTC Instant: 4851363600;2011-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4851370800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 57;"2012-03-25T01:00:00Z";2012-03-25T02:00:00+01:00; UTC Instant: 4867088400;2012-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4867095600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 58;"2012-10-28T01:00:00Z";2012-10-28T03:00:00+02:00; UTC Instant: 4882813200;2012-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4882816800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 58b;"2012-10-28T01:00:00Z";2012-10-28T03:00:00+02:00; UTC Instant: 4882813200;2012-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4882820400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 59;"2013-03-31T01:00:00Z";2013-03-31T02:00:00+01:00; UTC Instant: 4899142800;2013-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4899150000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 60;"2013-10-27T01:00:00Z";2013-10-27T03:00:00+02:00; UTC Instant: 4917286800;2013-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4917290400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 60b;"2013-10-27T01:00:00Z";2013-10-27T03:00:00+02:00; UTC Instant: 4917286800;2013-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 4917294000 = 4917286800 + 7200, the end of a repeated hour.
      timeZoneThreshold = new TimeZoneThreshold(4917294000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 61;"2014-03-30T01:00:00Z";2014-03-30T02:00:00+01:00; UTC Instant: 4930592400;2014-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 4930599600 = 4930592400 + 7200, a growing offset with no b entry.
      timeZoneThreshold = new TimeZoneThreshold(4930599600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 62;"2014-10-26T01:00:00Z";2014-10-26T03:00:00+02:00; UTC Instant: 4948736400;2014-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4948740000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 62b;"2014-10-26T01:00:00Z";2014-10-26T03:00:00+02:00; UTC Instant: 4948736400;2014-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4948743600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 63;"2015-03-29T01:00:00Z";2015-03-29T02:00:00+01:00; UTC Instant: 4962042000;2015-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4962049200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 64;"2015-10-25T01:00:00Z";2015-10-25T03:00:00+02:00; UTC Instant: 4980186000;2015-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(4980189600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 64b;"2015-10-25T01:00:00Z";2015-10-25T03:00:00+02:00; UTC Instant: 4980186000;2015-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4980193200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 65;"2016-03-27T01:00:00Z";2016-03-27T02:00:00+01:00; UTC Instant: 4993491600;2016-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(4993498800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 66;"2016-10-30T01:00:00Z";2016-10-30T03:00:00+02:00; UTC Instant: 5012240400;2016-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5012244000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 66b;"2016-10-30T01:00:00Z";2016-10-30T03:00:00+02:00; UTC Instant: 5012240400;2016-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5012247600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 67;"2017-03-26T01:00:00Z";2017-03-26T02:00:00+01:00; UTC Instant: 5024941200;2017-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5024948400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 68;"2017-10-29T01:00:00Z";2017-10-29T03:00:00+02:00; UTC Instant: 5043690000;2017-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5043693600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 68b;"2017-10-29T01:00:00Z";2017-10-29T03:00:00+02:00; UTC Instant: 5043690000;2017-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5043697200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 69;"2018-03-25T01:00:00Z";2018-03-25T02:00:00+01:00; UTC Instant: 5056390800;2018-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5056398000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 70;"2018-10-28T01:00:00Z";2018-10-28T03:00:00+02:00; UTC Instant: 5075139600;2018-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5075143200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 70b;"2018-10-28T01:00:00Z";2018-10-28T03:00:00+02:00; UTC Instant: 5075139600;2018-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5075146800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 71;"2019-03-31T01:00:00Z";2019-03-31T02:00:00+01:00; UTC Instant: 5088445200;2019-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5088452400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 72;"2019-10-27T01:00:00Z";2019-10-27T03:00:00+02:00; UTC Instant: 5106589200;2019-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5106592800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 72b;"2019-10-27T01:00:00Z";2019-10-27T03:00:00+02:00; UTC Instant: 5106589200;2019-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5106596400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 73;"2020-03-29T01:00:00Z";2020-03-29T02:00:00+01:00; UTC Instant: 5119894800;2020-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5119902000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 74;"2020-10-25T01:00:00Z";2020-10-25T03:00:00+02:00; UTC Instant: 5138038800;2020-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5138042400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 74b;"2020-10-25T01:00:00Z";2020-10-25T03:00:00+02:00; UTC Instant: 5138038800;2020-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5138046000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 75;"2021-03-28T01:00:00Z";2021-03-28T02:00:00+01:00; UTC Instant: 5151344400;2021-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5151351600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 76;"2021-10-31T01:00:00Z";2021-10-31T03:00:00+02:00; UTC Instant: 5170093200;2021-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5170096800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 76b;"2021-10-31T01:00:00Z";2021-10-31T03:00:00+02:00; UTC Instant: 5170093200;2021-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5170100400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 77;"2022-03-27T01:00:00Z";2022-03-27T02:00:00+01:00; UTC Instant: 5182794000;2022-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5182801200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 78;"2022-10-30T01:00:00Z";2022-10-30T03:00:00+02:00; UTC Instant: 5201542800;2022-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5201546400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 78b;"2022-10-30T01:00:00Z";2022-10-30T03:00:00+02:00; UTC Instant: 5201542800;2022-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5201550000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 79;"2023-03-26T01:00:00Z";2023-03-26T02:00:00+01:00; UTC Instant: 5214243600;2023-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5214250800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 80;"2023-10-29T01:00:00Z";2023-10-29T03:00:00+02:00; UTC Instant: 5232992400;2023-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5232996000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 80b;"2023-10-29T01:00:00Z";2023-10-29T03:00:00+02:00; UTC Instant: 5232992400;2023-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5232999600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 81;"2024-03-31T01:00:00Z";2024-03-31T02:00:00+01:00; UTC Instant: 5245693200;2024-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 5245700400 = 5245693200 + 7200, a growing offset with no b entry.
      timeZoneThreshold = new TimeZoneThreshold(5245700400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 82;"2024-10-27T01:00:00Z";2024-10-27T03:00:00+02:00; UTC Instant: 5264442000;2024-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 5264445600 = 5264442000 + 3600, the start of a repeated hour.
      timeZoneThreshold = new TimeZoneThreshold(5264445600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 82b;"2024-10-27T01:00:00Z";2024-10-27T03:00:00+02:00; UTC Instant: 5264442000;2024-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 5264449200 = 5264442000 + 7200, the end of that repeated hour.
      timeZoneThreshold = new TimeZoneThreshold(5264449200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 83;"2025-03-30T01:00:00Z";2025-03-30T02:00:00+01:00; UTC Instant: 5277747600;2025-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5277754800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 84;"2025-10-26T01:00:00Z";2025-10-26T03:00:00+02:00; UTC Instant: 5295891600;2025-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5295895200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 84b;"2025-10-26T01:00:00Z";2025-10-26T03:00:00+02:00; UTC Instant: 5295891600;2025-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5295898800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 85;"2026-03-29T01:00:00Z";2026-03-29T02:00:00+01:00; UTC Instant: 5309197200;2026-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5309204400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 86;"2026-10-25T01:00:00Z";2026-10-25T03:00:00+02:00; UTC Instant: 5327341200;2026-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5327344800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 86b;"2026-10-25T01:00:00Z";2026-10-25T03:00:00+02:00; UTC Instant: 5327341200;2026-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5327348400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 87;"2027-03-28T01:00:00Z";2027-03-28T02:00:00+01:00; UTC Instant: 5340646800;2027-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5340654000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 88;"2027-10-31T01:00:00Z";2027-10-31T03:00:00+02:00; UTC Instant: 5359395600;2027-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5359399200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 88b;"2027-10-31T01:00:00Z";2027-10-31T03:00:00+02:00; UTC Instant: 5359395600;2027-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5359402800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 89;"2028-03-26T01:00:00Z";2028-03-26T02:00:00+01:00; UTC Instant: 5372096400;2028-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5372103600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 90;"2028-10-29T01:00:00Z";2028-10-29T03:00:00+02:00; UTC Instant: 5390845200;2028-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5390848800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 90b;"2028-10-29T01:00:00Z";2028-10-29T03:00:00+02:00; UTC Instant: 5390845200;2028-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5390852400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 91;"2029-03-25T01:00:00Z";2029-03-25T02:00:00+01:00; UTC Instant: 5403546000;2029-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5403553200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 92;"2029-10-28T01:00:00Z";2029-10-28T03:00:00+02:00; UTC Instant: 5422294800;2029-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5422298400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 92b;"2029-10-28T01:00:00Z";2029-10-28T03:00:00+02:00; UTC Instant: 5422294800;2029-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5422302000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 93;"2030-03-31T01:00:00Z";2030-03-31T02:00:00+01:00; UTC Instant: 5435600400;2030-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5435607600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 94;"2030-10-27T01:00:00Z";2030-10-27T03:00:00+02:00; UTC Instant: 5453744400;2030-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5453748000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 94b;"2030-10-27T01:00:00Z";2030-10-27T03:00:00+02:00; UTC Instant: 5453744400;2030-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5453751600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 95;"2031-03-30T01:00:00Z";2031-03-30T02:00:00+01:00; UTC Instant: 5467050000;2031-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5467057200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 96;"2031-10-26T01:00:00Z";2031-10-26T03:00:00+02:00; UTC Instant: 5485194000;2031-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5485197600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 96b;"2031-10-26T01:00:00Z";2031-10-26T03:00:00+02:00; UTC Instant: 5485194000;2031-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5485201200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 97;"2032-03-28T01:00:00Z";2032-03-28T02:00:00+01:00; UTC Instant: 5498499600;2032-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5498506800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 98;"2032-10-31T01:00:00Z";2032-10-31T03:00:00+02:00; UTC Instant: 5516643600;2032-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5516647200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 98b;"2032-10-31T01:00:00Z";2032-10-31T03:00:00+02:00; UTC Instant: 5516643600;2032-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5516650800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 99;"2033-03-27T01:00:00Z";2033-03-27T02:00:00+01:00; UTC Instant: 5529949200;2033-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5529956400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 100;"2033-10-30T01:00:00Z";2033-10-30T03:00:00+02:00; UTC Instant: 5548698000;2033-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5548701600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 100b;"2033-10-30T01:00:00Z";2033-10-30T03:00:00+02:00; UTC Instant: 5548698000;2033-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5548705200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 101;"2034-03-26T01:00:00Z";2034-03-26T02:00:00+01:00; UTC Instant: 5561398800;2034-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5561406000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 102;"2034-10-29T01:00:00Z";2034-10-29T03:00:00+02:00; UTC Instant: 5580147600;2034-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5580151200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 102b;"2034-10-29T01:00:00Z";2034-10-29T03:00:00+02:00; UTC Instant: 5580147600;2034-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5580154800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 103;"2035-03-25T01:00:00Z";2035-03-25T02:00:00+01:00; UTC Instant: 5592848400;2035-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5592855600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 104;"2035-10-28T01:00:00Z";2035-10-28T03:00:00+02:00; UTC Instant: 5611597200;2035-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5611600800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 104b;"2035-10-28T01:00:00Z";2035-10-28T03:00:00+02:00; UTC Instant: 5611597200;2035-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5611604400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 105;"2036-03-30T01:00:00Z";2036-03-30T02:00:00+01:00; UTC Instant: 5624902800;2036-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5624910000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 106;"2036-10-26T01:00:00Z";2036-10-26T03:00:00+02:00; UTC Instant: 5643046800;2036-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5643050400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 106b;"2036-10-26T01:00:00Z";2036-10-26T03:00:00+02:00; UTC Instant: 5643046800;2036-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5643054000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 107;"2037-03-29T01:00:00Z";2037-03-29T02:00:00+01:00; UTC Instant: 5656352400;2037-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5656359600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 108;"2037-10-25T01:00:00Z";2037-10-25T03:00:00+02:00; UTC Instant: 5674496400;2037-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5674500000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 108b;"2037-10-25T01:00:00Z";2037-10-25T03:00:00+02:00; UTC Instant: 5674496400;2037-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5674503600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 109;"2038-03-28T01:00:00Z";2038-03-28T02:00:00+01:00; UTC Instant: 5687802000;2038-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5687809200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 110;"2038-10-31T01:00:00Z";2038-10-31T03:00:00+02:00; UTC Instant: 5706550800;2038-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5706554400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 110b;"2038-10-31T01:00:00Z";2038-10-31T03:00:00+02:00; UTC Instant: 5706550800;2038-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5706558000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 111;"2039-03-27T01:00:00Z";2039-03-27T02:00:00+01:00; UTC Instant: 5719251600;2039-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5719258800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 112;"2039-10-30T01:00:00Z";2039-10-30T03:00:00+02:00; UTC Instant: 5738000400;2039-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5738004000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 112b;"2039-10-30T01:00:00Z";2039-10-30T03:00:00+02:00; UTC Instant: 5738000400;2039-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5738007600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 113;"2040-03-25T01:00:00Z";2040-03-25T02:00:00+01:00; UTC Instant: 5750701200;2040-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5750708400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 114;"2040-10-28T01:00:00Z";2040-10-28T03:00:00+02:00; UTC Instant: 5769450000;2040-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5769453600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 114b;"2040-10-28T01:00:00Z";2040-10-28T03:00:00+02:00; UTC Instant: 5769450000;2040-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5769457200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 115;"2041-03-31T01:00:00Z";2041-03-31T02:00:00+01:00; UTC Instant: 5782755600;2041-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5782762800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 116;"2041-10-27T01:00:00Z";2041-10-27T03:00:00+02:00; UTC Instant: 5800899600;2041-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5800903200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 116b;"2041-10-27T01:00:00Z";2041-10-27T03:00:00+02:00; UTC Instant: 5800899600;2041-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5800906800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 117;"2042-03-30T01:00:00Z";2042-03-30T02:00:00+01:00; UTC Instant: 5814205200;2042-03-30T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5814212400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 118;"2042-10-26T01:00:00Z";2042-10-26T03:00:00+02:00; UTC Instant: 5832349200;2042-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5832352800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 118b;"2042-10-26T01:00:00Z";2042-10-26T03:00:00+02:00; UTC Instant: 5832349200;2042-10-25T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5832356400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 119;"2043-03-29T01:00:00Z";2043-03-29T02:00:00+01:00; UTC Instant: 5845654800;2043-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5845662000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 120;"2043-10-25T01:00:00Z";2043-10-25T03:00:00+02:00; UTC Instant: 5863798800;2043-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5863802400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 120b;"2043-10-25T01:00:00Z";2043-10-25T03:00:00+02:00; UTC Instant: 5863798800;2043-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5863806000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 121;"2044-03-27T01:00:00Z";2044-03-27T02:00:00+01:00; UTC Instant: 5877104400;2044-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5877111600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 122;"2044-10-30T01:00:00Z";2044-10-30T03:00:00+02:00; UTC Instant: 5895853200;2044-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5895856800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 122b;"2044-10-30T01:00:00Z";2044-10-30T03:00:00+02:00; UTC Instant: 5895853200;2044-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5895860400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 123;"2045-03-26T01:00:00Z";2045-03-26T02:00:00+01:00; UTC Instant: 5908554000;2045-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5908561200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 124;"2045-10-29T01:00:00Z";2045-10-29T03:00:00+02:00; UTC Instant: 5927302800;2045-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5927306400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 124b;"2045-10-29T01:00:00Z";2045-10-29T03:00:00+02:00; UTC Instant: 5927302800;2045-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5927310000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 125;"2046-03-25T01:00:00Z";2046-03-25T02:00:00+01:00; UTC Instant: 5940003600;2046-03-25T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5940010800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 126;"2046-10-28T01:00:00Z";2046-10-28T03:00:00+02:00; UTC Instant: 5958752400;2046-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5958756000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 126b;"2046-10-28T01:00:00Z";2046-10-28T03:00:00+02:00; UTC Instant: 5958752400;2046-10-27T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5958759600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 127;"2047-03-31T01:00:00Z";2047-03-31T02:00:00+01:00; UTC Instant: 5972058000;2047-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5972065200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 128;"2047-10-27T01:00:00Z";2047-10-27T03:00:00+02:00; UTC Instant: 5990202000;2047-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(5990205600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 128b;"2047-10-27T01:00:00Z";2047-10-27T03:00:00+02:00; UTC Instant: 5990202000;2047-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(5990209200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 129;"2048-03-29T01:00:00Z";2048-03-29T02:00:00+01:00; UTC Instant: 6003507600;2048-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6003514800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 130;"2048-10-25T01:00:00Z";2048-10-25T03:00:00+02:00; UTC Instant: 6021651600;2048-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6021655200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 130b;"2048-10-25T01:00:00Z";2048-10-25T03:00:00+02:00; UTC Instant: 6021651600;2048-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6021658800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 131;"2049-03-28T01:00:00Z";2049-03-28T02:00:00+01:00; UTC Instant: 6034957200;2049-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6034964400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 132;"2049-10-31T01:00:00Z";2049-10-31T03:00:00+02:00; UTC Instant: 6053706000;2049-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6053709600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 132b;"2049-10-31T01:00:00Z";2049-10-31T03:00:00+02:00; UTC Instant: 6053706000;2049-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6053713200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 133;"2050-03-27T01:00:00Z";2050-03-27T02:00:00+01:00; UTC Instant: 6066406800;2050-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6066414000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 134;"2050-10-30T01:00:00Z";2050-10-30T03:00:00+02:00; UTC Instant: 6085155600;2050-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6085159200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 134b;"2050-10-30T01:00:00Z";2050-10-30T03:00:00+02:00; UTC Instant: 6085155600;2050-10-29T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6085162800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 135;"2051-03-26T01:00:00Z";2051-03-26T02:00:00+01:00; UTC Instant: 6097856400;2051-03-26T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6097863600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 136;"2051-10-29T01:00:00Z";2051-10-29T03:00:00+02:00; UTC Instant: 6116605200;2051-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6116608800L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 136b;"2051-10-29T01:00:00Z";2051-10-29T03:00:00+02:00; UTC Instant: 6116605200;2051-10-28T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6116612400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 137;"2052-03-31T01:00:00Z";2052-03-31T02:00:00+01:00; UTC Instant: 6129306000;2052-03-31T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6129313200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 138;"2052-10-27T01:00:00Z";2052-10-27T03:00:00+02:00; UTC Instant: 6148054800;2052-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6148058400L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 138b;"2052-10-27T01:00:00Z";2052-10-27T03:00:00+02:00; UTC Instant: 6148054800;2052-10-26T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6148062000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 139;"2053-03-29T01:00:00Z";2053-03-29T02:00:00+01:00; UTC Instant: 6161360400;2053-03-29T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6161367600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 140;"2053-10-25T01:00:00Z";2053-10-25T03:00:00+02:00; UTC Instant: 6179504400;2053-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      timeZoneThreshold = new TimeZoneThreshold(6179508000L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 140b;"2053-10-25T01:00:00Z";2053-10-25T03:00:00+02:00; UTC Instant: 6179504400;2053-10-24T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6179511600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 141;"2054-03-28T01:00:00Z";2054-03-28T02:00:00+01:00; UTC Instant: 6192810000;2054-03-28T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      timeZoneThreshold = new TimeZoneThreshold(6192817200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 142;"2054-10-31T01:00:00Z";2054-10-31T03:00:00+02:00; UTC Instant: 6210954000;2054-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      // 6210957600 = 6210954000 + 3600, the start of the last repeated hour.
      timeZoneThreshold = new TimeZoneThreshold(6210957600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 142b;"2054-10-31T01:00:00Z";2054-10-31T03:00:00+02:00; UTC Instant: 6210954000;2054-10-30T23:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(7200, "CEST"));
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 6210961200 = 6210954000 + 7200, the end of the last repeated hour.
      timeZoneThreshold = new TimeZoneThreshold(6210961200L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // 143;"2055-03-27T01:00:00Z";2055-03-27T02:00:00+01:00; UTC Instant: 6216822000;2055-03-27T00:00:00Z
      offsetsCol = new List<ITimeZoneOffset>();
      offsetsCol.Add(new TimeZoneOffset(3600, "CET"));
      // 6216825600 = 6216822000 + 3600. The list has no entry beyond this value.
      timeZoneThreshold = new TimeZoneThreshold(6216825600L, offsetsCol);
      thresholds.Add(timeZoneThreshold);

      // Wrapped read-only, like the UTC list.
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

    /// <summary>
    /// Separate lock objects per cache, so building one list never blocks a first caller of the
    /// other. Instance field initializers run before any constructor body, so these exist before
    /// the getters above can run, even though they are declared below them.
    /// </summary>
    private readonly object _lockUtcObj = new object();
    private readonly object _lockLocalObj = new object();
    private readonly object _lockInfoObj = new object();

    /// <summary>
    /// Lazily created info object, built with the same double-checked pattern as the threshold
    /// lists.
    /// </summary>
    TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
    {
      get
      {
        // Fast path once the info object exists.
        if (_infoObj == null)
        {
          lock (_lockInfoObj)
          {
            // The constructor receives this converter. The threshold getters it could reach take
            // _lockUtcObj and _lockLocalObj, not _lockInfoObj, so such calls would not wait on the
            // lock held here.
            if (_infoObj == null) { _infoObj = new TimeZoneThresholdInfo(this); }
          }
        }

        return _infoObj;
      }
    }

  }
}
