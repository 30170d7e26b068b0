/*
 * Converts instants between UTC and one zone's wall-clock time by comparing tick counts against
 * hard-coded switch instants, and exposes the same instants as lazily built threshold lists.
 * UtcToLocal and GetNextDSTChange search ascending UTC switch instants, LocalToUtc searches local
 * bounds derived from them, and GetNextDSTChange first sends any non-Utc input through LocalToUtc.
 * The threshold lists hold the same instants in seconds: adding 58,064,688,000 and multiplying by
 * 10,000,000 gives the tick bound, so 1,356,993,480 becomes 594,216,814,800,000,000. Each list and
 * the summary object are built at most once per instance, each under its own lock, and then shared
 * by all callers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone
{
  /// <summary>
  /// Converts between UTC and local times for the time zone: Europe/Ljubljana
  /// </summary>
  internal sealed class Converter191 : ITimeConverter,
                                       ITimeZoneThresholdInfoProvider
  {
    #region ITimeConverter Members

    /// <summary>
    /// A fixed literal, returned unchanged on every call. No other member of this class reads it,
    /// so none of the conversions below depend on it.
    /// </summary>
    public string TimeZoneId
    {
      get { return "191"; }
    }

    /// <summary>
    /// Another fixed literal. The offsets and switch instants are hard-coded in the methods below,
    /// so this name only labels them, and editing it changes no conversion result.
    /// </summary>
    public string TimeZoneName
    {
      get { return "Europe/Ljubljana"; }
    }

    /// <summary>
    /// Finds the wall-clock time for a UTC instant by locating its ticks among ascending switch
    /// instants and adding that interval's offset. The offset is 49,200,000,000 ticks (4,920 s)
    /// before the first switch, and after that either 36,000,000,000 (one hour) or 72,000,000,000
    /// (two hours). Outer tests first pick a block of up to ten intervals, so a lookup makes at
    /// most twenty-one comparisons. Every comparison is strict, so an input equal to a switch
    /// instant already gets the new offset.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      // Only the tick count is read, so Kind has no effect and a Local or Unspecified value is
      // treated as UTC. Every result is built with Kind Unspecified, and GetNextDSTChange reads
      // any non-Utc value as wall-clock time, so a result can be passed straight back to it.
      long ticks = utc.Ticks;

      // Outer test for the first block. Each outer bound is itself a switch instant. The block's
      // final return covers the interval that ends at that bound, and an input equal to the bound
      // goes on to the next block, which matches the strict tests inside.
      if (ticks < 613689732000000000L)
      {
        // Before the first switch the offset is 49,200,000,000 ticks, which is 4,920 seconds, the
        // LMT offset in both threshold lists. For example, 590,000,000,000,000,000 becomes
        // 590,000,049,200,000,000. Adding a positive offset to a value that is zero or more cannot
        // drop below DateTime.MinValue, so no clamp like the one in LocalToUtc is needed.
        if (ticks < 594216814800000000L)
          return new DateTime(ticks + 49200000000L, DateTimeKind.Unspecified);
        // From 594,216,814,800,000,000 the offset is one hour. Example: 600,000,000,000,000,000
        // fails the test above, is below 612,297,720,000,000,000, and returns
        // 600,000,036,000,000,000.
        if (ticks < 612297720000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        // The offset rises to two hours at 612,297,720,000,000,000 and falls back to one hour at
        // 612,783,396,000,000,000. Each of these instants also appears in GetNextDSTChange, in the
        // UTC threshold list (3,165,084,000 and 3,213,651,600 seconds) and, shifted by an offset,
        // in LocalToUtc. A bound edited here leaves those tables out of step unless they are
        // edited too.
        if (ticks < 612783396000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 612910404000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 613073700000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 613230948000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 613388196000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        // This branch and the next both add one hour, so the offset does not change at
        // 613,466,748,000,000,000. The split matches two consecutive CET entries in the UTC
        // threshold list, 3,281,986,800 and 3,292,966,800 seconds, which convert to this bound and
        // the next. GetNextDSTChange never returns this instant.
        if (ticks < 613466748000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 613576548000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        // Two hours from 613,576,548,000,000,000 up to the outer bound 613,689,732,000,000,000.
        // From there the next block applies one hour.
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      }
      // Second block. Its first two intervals both use one hour, so 625,427,964,000,000,000 is the
      // other instant where the offset stays the same. It matches the CET entries 4,478,108,400
      // and 4,488,483,600 seconds in the UTC threshold list, and GetNextDSTChange skips it as
      // well.
      if (ticks < 626795748000000000L)
      {
        // A long stretch at one hour with no switch runs from 613,689,732,000,000,000 to
        // 625,427,964,000,000,000. Any value in it, for example 620,000,000,000,000,000, returns
        // that value plus 36,000,000,000, here 620,000,036,000,000,000.
        if (ticks < 625427964000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 625531716000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 625688964000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 625846212000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 626009508000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 626166756000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 626324004000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 626481252000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 626638500000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // From 625,531,716,000,000,000 onward every bound is a real change, and the offset
      // alternates strictly between two hours and one. Example: 626,900,000,000,000,000 fails the
      // outer test above and is below 626,952,996,000,000,000, so it gets two hours.
      if (ticks < 628374276000000000L)
      {
        if (ticks < 626952996000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 627110244000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 627267492000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 627424740000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 627581988000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 627739236000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 627902532000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 628059780000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 628217028000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // From this block on, each block opens with a two-hour interval and closes with a one-hour
      // interval. Each outer bound is therefore a rise from one hour to two.
      if (ticks < 629952804000000000L)
      {
        if (ticks < 628531524000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 628688772000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 628846020000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 629003268000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 629160516000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 629317764000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 629475012000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 629638308000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        // Two-hour intervals get longer here. 629,819,748,000,000,000 minus
        // 629,638,308,000,000,000 is 181,440,000,000,000 ticks, or 210 days, against
        // 157,248,000,000,000 ticks, or 182 days, for earlier spans such as the one ending at
        // 628,531,524,000,000,000.
        if (ticks < 629819748000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // The block layout is the same as before: nine strict inner tests, then a final one-hour
      // return for values up to the outer bound 631,531,332,000,000,000.
      if (ticks < 631531332000000000L)
      {
        if (ticks < 630134244000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 630267300000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 630448740000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 630581796000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 630769284000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 630896292000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 631083780000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 631210788000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 631398276000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // Example: 632,500,000,000,000,000 fails the outer tests up to this one, fails the inner
      // tests up to 632,474,820,000,000,000, and stops at 632,662,308,000,000,000. It returns two
      // hours later, 632,500,072,000,000,000.
      if (ticks < 633103812000000000L)
      {
        if (ticks < 631712772000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 631845828000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 632027268000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 632160324000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 632347812000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 632474820000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 632662308000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 632789316000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 632976804000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // The two-hour spans in this block are either 181,440,000,000,000 ticks (210 days) or
      // 187,488,000,000,000 ticks (217 days). For example, 633,291,300 minus 633,103,812 gives
      // 187,488, and 633,605,796 minus 633,424,356 gives 181,440, both in units of 1,000,000,000
      // ticks.
      if (ticks < 634682340000000000L)
      {
        if (ticks < 633291300000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 633424356000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 633605796000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 633738852000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 633920292000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 634053348000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 634240836000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 634367844000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 634555332000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // Example: 635,000,000,000,000,000 fails 634,869,828,000,000,000 and is below
      // 635,002,884,000,000,000, so it returns 635,000,036,000,000,000 with one hour.
      if (ticks < 636260868000000000L)
      {
        if (ticks < 634869828000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 635002884000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 635184324000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 635317380000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 635498820000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 635631876000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 635813316000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 635946372000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 636133860000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // Example: 637,500,000,000,000,000 needs nine outer and eight inner comparisons before it
      // stops below 637,524,900,000,000,000. It returns 637,500,036,000,000,000.
      if (ticks < 637839396000000000L)
      {
        if (ticks < 636448356000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 636575364000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 636762852000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 636895908000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 637077348000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 637210404000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 637391844000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 637524900000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 637712388000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // The blocks keep the same ten-interval shape. Only the bounds change, so a new block can be
      // checked by confirming that its offsets alternate and that its first bound is larger than
      // the previous block's outer bound.
      if (ticks < 639417924000000000L)
      {
        if (ticks < 638026884000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 638153892000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 638341380000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 638474436000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 638655876000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 638788932000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 638970372000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 639103428000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 639284868000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      if (ticks < 640996452000000000L)
      {
        if (ticks < 639605412000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 639732420000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 639919908000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 640046916000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 640234404000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 640367460000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 640548900000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 640681956000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 640863396000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // Last full block. It ends at 642,574,980,000,000,000, and only the two tail tests below
      // remain after it.
      if (ticks < 642574980000000000L)
      {
        if (ticks < 641183940000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 641310948000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 641498436000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 641625444000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 641812932000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 641939940000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 642127428000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        if (ticks < 642260484000000000L)
          return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
        if (ticks < 642441924000000000L)
          return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
        return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
      }
      // The final two-hour interval ends at 642,756,420,000,000,000, and every later instant gets
      // one hour. For ticks within one hour of DateTime.MaxValue the sum exceeds
      // DateTime.MaxValue.Ticks, and the DateTime constructor throws ArgumentOutOfRangeException.
      if (ticks < 642756420000000000L)
        return new DateTime(ticks + 72000000000L, DateTimeKind.Unspecified);
      return new DateTime(ticks + 36000000000L, DateTimeKind.Unspecified);
    }

    /// <summary>
    /// Maps a wall-clock time in this zone to UTC. Only Ticks is read, so Kind is ignored, and the
    /// result always has Kind Utc. Each bound is a UtcToLocal switch instant plus the offset in
    /// force on one side of it, so every switch yields two local bounds. A result below zero ticks
    /// is clamped to DateTime.MinValue.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      // At a rise in offset there is one bound, the switch plus two hours. Every wall time below
      // it, including the skipped hour, subtracts the old one-hour offset. At a fall there are
      // bounds at the switch plus one hour and plus two hours, and both branches subtract two
      // hours, so a repeated wall time gives the earlier UTC instant. When a block edge splits
      // such a pair, both sides still subtract two hours.
      long ticks = local.Ticks;

      // Outer split at 634,367,916,000,000,000, the rise at 634,367,844,000,000,000 plus two
      // hours. Earlier values go through a second level of blocks, later ones through single-level
      // blocks. The depth differs but the bound rules are the same.
      if (ticks < 634367916000000000L)
      {
        // Nested block for the earliest switches. Its bound is the fall at 613,388,196,000,000,000
        // plus 72,000,000,000. Local values from there on can only come from the one-hour offset.
        if (ticks < 613388268000000000L)
        {
          // Before the first switch the LMT offset of 49,200,000,000 ticks is subtracted. A local
          // value of 30,000,000,000 would give -19,200,000,000, and Math.Max turns that into 0,
          // because the DateTime constructor throws ArgumentOutOfRangeException for negative
          // ticks. No later branch needs this, since every later bound is far above two hours of
          // ticks.
          if (ticks < 594216850800000000L)
            return new DateTime(Math.Max(ticks - 49200000000L, 0L), DateTimeKind.Utc);
          // The change from 4,920 seconds to one hour repeats 1,320 seconds of wall time, starting
          // at 594,216,850,800,000,000. This branch subtracts one hour there:
          // 594,216,855,000,000,000 gives 594,216,819,000,000,000. Subtracting LMT would give
          // 594,216,805,800,000,000, and UtcToLocal maps both back to the same wall time. So in
          // this overlap the later UTC instant is chosen.
          if (ticks < 612297792000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          // The bound above is the rise at 612,297,720,000,000,000 plus two hours, so the skipped
          // wall-clock hour below it subtracted one hour. Example: 612,297,770,000,000,000 becomes
          // 612,297,734,000,000,000, which UtcToLocal maps to 612,297,806,000,000,000, one hour
          // later than the input. From that bound up to here the offset is two hours.
          if (ticks < 612783432000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          // 612,783,432,000,000,000 and this bound are the fall at 612,783,396,000,000,000 plus
          // one and plus two hours, and each wall time between them occurs twice. Both branches
          // subtract two hours. For example, 612,783,450,000,000,000 gives
          // 612,783,378,000,000,000, although 612,783,414,000,000,000 also maps back to it. The
          // local list's two-offset entry 3,213,658,800 seconds ends this range.
          if (ticks < 612783468000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          // One hour from 612,783,468,000,000,000 until 612,910,476,000,000,000, which is the rise
          // at 612,910,404,000,000,000 plus two hours.
          if (ticks < 612910476000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 613073736000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 613073772000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 613231020000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626009544000000000L)
        {
          // Same-offset case. 613,466,784,000,000,000 is 613,466,748,000,000,000 plus one hour,
          // and this branch and the next both subtract one hour, so the bound does not change the
          // result. It matches the consecutive CET entries 3,281,990,400 and 3,292,974,000 seconds
          // in the local threshold list.
          if (ticks < 613466784000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 613576620000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 613689768000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          // The pair 613,689,768,000,000,000 and 613,689,804,000,000,000 belongs to the fall at
          // 613,689,732,000,000,000. After it, one hour applies across the long stretch with no
          // switch, up to 625,428,000,000,000,000.
          if (ticks < 613689804000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 625428000000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 625531788000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 625689000000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 625689036000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 625846284000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          // Two hours for local values from 625,846,284,000,000,000 up to the block bound
          // 626,009,544,000,000,000, which is the fall at 626,009,508,000,000,000 plus one hour.
          // The matching plus-two-hours bound opens the next block.
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        if (ticks < 626953068000000000L)
        {
          if (ticks < 626009580000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 626166828000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 626324040000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 626324076000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 626481324000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 626638536000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 626638572000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 626795820000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block split at 628,059,852,000,000,000, the rise at 628,059,780,000,000,000 plus two
        // hours. The one-hour branch just before it covers the skipped hour from
        // 628,059,816,000,000,000.
        if (ticks < 628059852000000000L)
        {
          if (ticks < 627110316000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 627267528000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 627267564000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 627424812000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 627582024000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 627582060000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 627739308000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 627902568000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 627902604000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        if (ticks < 629160552000000000L)
        {
          // 628,217,064,000,000,000 and 628,217,100,000,000,000 bracket the repeated hour after
          // the fall at 628,217,028,000,000,000. Both branches subtract two hours.
          if (ticks < 628217064000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 628217100000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 628374348000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 628531560000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 628531596000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 628688844000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 628846056000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 628846092000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 629003340000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Block bound 630,134,316,000,000,000 is the fall at 630,134,244,000,000,000 plus two
        // hours. The repeated hour from 630,134,280,000,000,000 stays in this block's last branch,
        // which subtracts two hours.
        if (ticks < 630134316000000000L)
        {
          if (ticks < 629160588000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 629317836000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 629475048000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 629475084000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 629638380000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 629819784000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 629819820000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 629952876000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        if (ticks < 631210860000000000L)
        {
          if (ticks < 630267372000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 630448776000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 630448812000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 630581868000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 630769320000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 630769356000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 630896364000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 631083816000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 631083852000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        }
        if (ticks < 632347848000000000L)
        {
          if (ticks < 631398312000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 631398348000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 631531404000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 631712808000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 631712844000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 631845900000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 632027304000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 632027340000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 632160396000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        if (ticks < 633291372000000000L)
        {
          // This test continues a repeated hour that began in the previous block.
          // 632,347,848,000,000,000 and 632,347,884,000,000,000 are the fall at
          // 632,347,812,000,000,000 plus one and plus two hours, and both sides of the block edge
          // subtract two hours.
          if (ticks < 632347884000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 632474892000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 632662344000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 632662380000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 632789388000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          if (ticks < 632976840000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 632976876000000000L)
            return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
          if (ticks < 633103884000000000L)
            return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        }
        // Values from 633,291,372,000,000,000 up to the outer bound 634,367,916,000,000,000 are
        // tested here without another nested block. The pattern is unchanged: a one-hour branch,
        // then two two-hour branches around each fall, then one hour again.
        if (ticks < 633424428000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 633605832000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 633605868000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 633738924000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 633920328000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 633920364000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 634053420000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 634240872000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 634240908000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        // One hour from 634,240,908,000,000,000, the fall at 634,240,836,000,000,000 plus two
        // hours, up to the outer bound.
        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
      }
      // From here the blocks are single-level. Example: local 635,000,000,000,000,000 fails the
      // first five tests, is below 635,002,956,000,000,000, and subtracts one hour to give
      // 634,999,964,000,000,000. UtcToLocal adds that hour back.
      if (ticks < 635498856000000000L)
      {
        if (ticks < 634555368000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 634555404000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 634682412000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 634869864000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 634869900000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 635002956000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 635184360000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 635184396000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 635317452000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      if (ticks < 636448428000000000L)
      {
        if (ticks < 635498892000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 635631948000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 635813352000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 635813388000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 635946444000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 636133896000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 636133932000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 636260940000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      // Bound 637,524,972,000,000,000 is the rise at 637,524,900,000,000,000 plus two hours. The
      // skipped hour from 637,524,936,000,000,000 falls in this block's final one-hour branch and
      // converts to a UTC instant at or after the rise.
      if (ticks < 637524972000000000L)
      {
        if (ticks < 636575436000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 636762888000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 636762924000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 636895980000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 637077384000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 637077420000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 637210476000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 637391880000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 637391916000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
      }
      if (ticks < 638655912000000000L)
      {
        if (ticks < 637712424000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 637712460000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 637839468000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 638026920000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 638026956000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 638153964000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 638341416000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 638341452000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 638474508000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      if (ticks < 639605484000000000L)
      {
        if (ticks < 638655948000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 638789004000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 638970408000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 638970444000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 639103500000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 639284904000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 639284940000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 639417996000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      if (ticks < 640682028000000000L)
      {
        if (ticks < 639732492000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 639919944000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 639919980000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 640046988000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 640234440000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 640234476000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 640367532000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 640548936000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 640548972000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
      }
      if (ticks < 641812968000000000L)
      {
        if (ticks < 640863432000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 640863468000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 640996524000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 641183976000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 641184012000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 641311020000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 641498472000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 641498508000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 641625516000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      // Last block. Its bound 642,756,492,000,000,000 is the final fall at 642,756,420,000,000,000
      // plus two hours. The final branch subtracts two hours up to it, so the last repeated hour
      // also resolves to the earlier UTC instant.
      if (ticks < 642756492000000000L)
      {
        if (ticks < 641813004000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 641940012000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 642127464000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 642127500000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 642260556000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        if (ticks < 642441960000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 642441996000000000L)
          return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
        if (ticks < 642575052000000000L)
          return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
        return new DateTime(ticks - 72000000000L, DateTimeKind.Utc);
      }
      // Every later local value, up to DateTime.MaxValue, subtracts one hour, and this subtraction
      // cannot overflow. There is no bound for the last UTC threshold instant because UtcToLocal
      // uses one hour on both sides of it.
      return new DateTime(ticks - 36000000000L, DateTimeKind.Utc);
    }

    /// <summary>
    /// Returns the first listed instant strictly after the given moment, always with Kind Utc. The
    /// list holds every UtcToLocal bound in order except 613,466,748,000,000,000 and
    /// 625,427,964,000,000,000, where the offset stays at one hour. It ends with
    /// 642,815,100,000,000,000, the last UTC threshold entry of 6,216,822,000 seconds converted to
    /// ticks.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      // Any Kind other than Utc, including Local, is read as wall-clock time in this zone and
      // converted first. The cast is needed because LocalToUtc is an explicit interface member. A
      // time in a skipped hour converts to an instant at or after the rise, and a repeated one
      // converts to the earlier instant, so the search starts from there.
      if (current.Kind != DateTimeKind.Utc)
        current = ((ITimeConverter)this).LocalToUtc(current);
      // Example: UTC 612,783,396,000,000,000 is itself a switch and is not below itself, so the
      // search moves on and returns 612,910,404,000,000,000. Feeding a result back in gives the
      // following instant, up to the last listed value.
      long ticks = current.Ticks;

      // The blocks here end at different instants from those in UtcToLocal. The grouping cannot be
      // lined up between the two methods, even though they share the same instants.
      if (ticks < 625531716000000000L)
      {
        // Any tick below the first switch, including zero, gets the first switch itself.
        if (ticks < 594216814800000000L)
          return new DateTime(594216814800000000L, DateTimeKind.Utc);
        if (ticks < 612297720000000000L)
          return new DateTime(612297720000000000L, DateTimeKind.Utc);
        if (ticks < 612783396000000000L)
          return new DateTime(612783396000000000L, DateTimeKind.Utc);
        if (ticks < 612910404000000000L)
          return new DateTime(612910404000000000L, DateTimeKind.Utc);
        if (ticks < 613073700000000000L)
          return new DateTime(613073700000000000L, DateTimeKind.Utc);
        if (ticks < 613230948000000000L)
          return new DateTime(613230948000000000L, DateTimeKind.Utc);
        if (ticks < 613388196000000000L)
          return new DateTime(613388196000000000L, DateTimeKind.Utc);
        // After 613,388,196,000,000,000 the next value is 613,576,548,000,000,000, so
        // 613,466,748,000,000,000 is never returned.
        if (ticks < 613576548000000000L)
          return new DateTime(613576548000000000L, DateTimeKind.Utc);
        if (ticks < 613689732000000000L)
          return new DateTime(613689732000000000L, DateTimeKind.Utc);
        // Ticks from 613,689,732,000,000,000 to the block bound all get 625,531,716,000,000,000,
        // which skips 625,427,964,000,000,000. For example, 620,000,000,000,000,000 returns
        // 625,531,716,000,000,000.
        return new DateTime(625531716000000000L, DateTimeKind.Utc);
      }
      // From here the returned instants are UtcToLocal's bounds in order, including that method's
      // outer bounds, so the two sets have to change together.
      if (ticks < 627110244000000000L)
      {
        if (ticks < 625688964000000000L)
          return new DateTime(625688964000000000L, DateTimeKind.Utc);
        if (ticks < 625846212000000000L)
          return new DateTime(625846212000000000L, DateTimeKind.Utc);
        if (ticks < 626009508000000000L)
          return new DateTime(626009508000000000L, DateTimeKind.Utc);
        if (ticks < 626166756000000000L)
          return new DateTime(626166756000000000L, DateTimeKind.Utc);
        if (ticks < 626324004000000000L)
          return new DateTime(626324004000000000L, DateTimeKind.Utc);
        if (ticks < 626481252000000000L)
          return new DateTime(626481252000000000L, DateTimeKind.Utc);
        if (ticks < 626638500000000000L)
          return new DateTime(626638500000000000L, DateTimeKind.Utc);
        if (ticks < 626795748000000000L)
          return new DateTime(626795748000000000L, DateTimeKind.Utc);
        if (ticks < 626952996000000000L)
          return new DateTime(626952996000000000L, DateTimeKind.Utc);
        return new DateTime(627110244000000000L, DateTimeKind.Utc);
      }
      // Example: 628,000,000,000,000,000 fails the outer tests up to here and the first five inner
      // tests, stops below 628,059,780,000,000,000, and returns that instant.
      if (ticks < 628688772000000000L)
      {
        if (ticks < 627267492000000000L)
          return new DateTime(627267492000000000L, DateTimeKind.Utc);
        if (ticks < 627424740000000000L)
          return new DateTime(627424740000000000L, DateTimeKind.Utc);
        if (ticks < 627581988000000000L)
          return new DateTime(627581988000000000L, DateTimeKind.Utc);
        if (ticks < 627739236000000000L)
          return new DateTime(627739236000000000L, DateTimeKind.Utc);
        if (ticks < 627902532000000000L)
          return new DateTime(627902532000000000L, DateTimeKind.Utc);
        if (ticks < 628059780000000000L)
          return new DateTime(628059780000000000L, DateTimeKind.Utc);
        if (ticks < 628217028000000000L)
          return new DateTime(628217028000000000L, DateTimeKind.Utc);
        if (ticks < 628374276000000000L)
          return new DateTime(628374276000000000L, DateTimeKind.Utc);
        if (ticks < 628531524000000000L)
          return new DateTime(628531524000000000L, DateTimeKind.Utc);
        return new DateTime(628688772000000000L, DateTimeKind.Utc);
      }
      if (ticks < 630267300000000000L)
      {
        if (ticks < 628846020000000000L)
          return new DateTime(628846020000000000L, DateTimeKind.Utc);
        if (ticks < 629003268000000000L)
          return new DateTime(629003268000000000L, DateTimeKind.Utc);
        if (ticks < 629160516000000000L)
          return new DateTime(629160516000000000L, DateTimeKind.Utc);
        if (ticks < 629317764000000000L)
          return new DateTime(629317764000000000L, DateTimeKind.Utc);
        if (ticks < 629475012000000000L)
          return new DateTime(629475012000000000L, DateTimeKind.Utc);
        if (ticks < 629638308000000000L)
          return new DateTime(629638308000000000L, DateTimeKind.Utc);
        if (ticks < 629819748000000000L)
          return new DateTime(629819748000000000L, DateTimeKind.Utc);
        if (ticks < 629952804000000000L)
          return new DateTime(629952804000000000L, DateTimeKind.Utc);
        if (ticks < 630134244000000000L)
          return new DateTime(630134244000000000L, DateTimeKind.Utc);
        return new DateTime(630267300000000000L, DateTimeKind.Utc);
      }
      if (ticks < 631845828000000000L)
      {
        if (ticks < 630448740000000000L)
          return new DateTime(630448740000000000L, DateTimeKind.Utc);
        if (ticks < 630581796000000000L)
          return new DateTime(630581796000000000L, DateTimeKind.Utc);
        if (ticks < 630769284000000000L)
          return new DateTime(630769284000000000L, DateTimeKind.Utc);
        if (ticks < 630896292000000000L)
          return new DateTime(630896292000000000L, DateTimeKind.Utc);
        if (ticks < 631083780000000000L)
          return new DateTime(631083780000000000L, DateTimeKind.Utc);
        if (ticks < 631210788000000000L)
          return new DateTime(631210788000000000L, DateTimeKind.Utc);
        if (ticks < 631398276000000000L)
          return new DateTime(631398276000000000L, DateTimeKind.Utc);
        if (ticks < 631531332000000000L)
          return new DateTime(631531332000000000L, DateTimeKind.Utc);
        if (ticks < 631712772000000000L)
          return new DateTime(631712772000000000L, DateTimeKind.Utc);
        return new DateTime(631845828000000000L, DateTimeKind.Utc);
      }
      if (ticks < 633424356000000000L)
      {
        if (ticks < 632027268000000000L)
          return new DateTime(632027268000000000L, DateTimeKind.Utc);
        if (ticks < 632160324000000000L)
          return new DateTime(632160324000000000L, DateTimeKind.Utc);
        if (ticks < 632347812000000000L)
          return new DateTime(632347812000000000L, DateTimeKind.Utc);
        if (ticks < 632474820000000000L)
          return new DateTime(632474820000000000L, DateTimeKind.Utc);
        if (ticks < 632662308000000000L)
          return new DateTime(632662308000000000L, DateTimeKind.Utc);
        if (ticks < 632789316000000000L)
          return new DateTime(632789316000000000L, DateTimeKind.Utc);
        if (ticks < 632976804000000000L)
          return new DateTime(632976804000000000L, DateTimeKind.Utc);
        if (ticks < 633103812000000000L)
          return new DateTime(633103812000000000L, DateTimeKind.Utc);
        if (ticks < 633291300000000000L)
          return new DateTime(633291300000000000L, DateTimeKind.Utc);
        return new DateTime(633424356000000000L, DateTimeKind.Utc);
      }
      if (ticks < 635002884000000000L)
      {
        if (ticks < 633605796000000000L)
          return new DateTime(633605796000000000L, DateTimeKind.Utc);
        if (ticks < 633738852000000000L)
          return new DateTime(633738852000000000L, DateTimeKind.Utc);
        if (ticks < 633920292000000000L)
          return new DateTime(633920292000000000L, DateTimeKind.Utc);
        if (ticks < 634053348000000000L)
          return new DateTime(634053348000000000L, DateTimeKind.Utc);
        if (ticks < 634240836000000000L)
          return new DateTime(634240836000000000L, DateTimeKind.Utc);
        if (ticks < 634367844000000000L)
          return new DateTime(634367844000000000L, DateTimeKind.Utc);
        if (ticks < 634555332000000000L)
          return new DateTime(634555332000000000L, DateTimeKind.Utc);
        if (ticks < 634682340000000000L)
          return new DateTime(634682340000000000L, DateTimeKind.Utc);
        if (ticks < 634869828000000000L)
          return new DateTime(634869828000000000L, DateTimeKind.Utc);
        return new DateTime(635002884000000000L, DateTimeKind.Utc);
      }
      // Example: 636,000,000,000,000,000 passes eight outer tests and six inner ones and returns
      // 636,133,860,000,000,000. That is where UtcToLocal's offset for it drops from two hours to
      // one.
      if (ticks < 636575364000000000L)
      {
        if (ticks < 635184324000000000L)
          return new DateTime(635184324000000000L, DateTimeKind.Utc);
        if (ticks < 635317380000000000L)
          return new DateTime(635317380000000000L, DateTimeKind.Utc);
        if (ticks < 635498820000000000L)
          return new DateTime(635498820000000000L, DateTimeKind.Utc);
        if (ticks < 635631876000000000L)
          return new DateTime(635631876000000000L, DateTimeKind.Utc);
        if (ticks < 635813316000000000L)
          return new DateTime(635813316000000000L, DateTimeKind.Utc);
        if (ticks < 635946372000000000L)
          return new DateTime(635946372000000000L, DateTimeKind.Utc);
        if (ticks < 636133860000000000L)
          return new DateTime(636133860000000000L, DateTimeKind.Utc);
        if (ticks < 636260868000000000L)
          return new DateTime(636260868000000000L, DateTimeKind.Utc);
        if (ticks < 636448356000000000L)
          return new DateTime(636448356000000000L, DateTimeKind.Utc);
        return new DateTime(636575364000000000L, DateTimeKind.Utc);
      }
      if (ticks < 638153892000000000L)
      {
        if (ticks < 636762852000000000L)
          return new DateTime(636762852000000000L, DateTimeKind.Utc);
        if (ticks < 636895908000000000L)
          return new DateTime(636895908000000000L, DateTimeKind.Utc);
        if (ticks < 637077348000000000L)
          return new DateTime(637077348000000000L, DateTimeKind.Utc);
        if (ticks < 637210404000000000L)
          return new DateTime(637210404000000000L, DateTimeKind.Utc);
        if (ticks < 637391844000000000L)
          return new DateTime(637391844000000000L, DateTimeKind.Utc);
        if (ticks < 637524900000000000L)
          return new DateTime(637524900000000000L, DateTimeKind.Utc);
        if (ticks < 637712388000000000L)
          return new DateTime(637712388000000000L, DateTimeKind.Utc);
        if (ticks < 637839396000000000L)
          return new DateTime(637839396000000000L, DateTimeKind.Utc);
        if (ticks < 638026884000000000L)
          return new DateTime(638026884000000000L, DateTimeKind.Utc);
        return new DateTime(638153892000000000L, DateTimeKind.Utc);
      }
      if (ticks < 639732420000000000L)
      {
        if (ticks < 638341380000000000L)
          return new DateTime(638341380000000000L, DateTimeKind.Utc);
        if (ticks < 638474436000000000L)
          return new DateTime(638474436000000000L, DateTimeKind.Utc);
        if (ticks < 638655876000000000L)
          return new DateTime(638655876000000000L, DateTimeKind.Utc);
        if (ticks < 638788932000000000L)
          return new DateTime(638788932000000000L, DateTimeKind.Utc);
        if (ticks < 638970372000000000L)
          return new DateTime(638970372000000000L, DateTimeKind.Utc);
        if (ticks < 639103428000000000L)
          return new DateTime(639103428000000000L, DateTimeKind.Utc);
        if (ticks < 639284868000000000L)
          return new DateTime(639284868000000000L, DateTimeKind.Utc);
        if (ticks < 639417924000000000L)
          return new DateTime(639417924000000000L, DateTimeKind.Utc);
        if (ticks < 639605412000000000L)
          return new DateTime(639605412000000000L, DateTimeKind.Utc);
        return new DateTime(639732420000000000L, DateTimeKind.Utc);
      }
      // Last block. After it the remaining instants up to 642,756,420,000,000,000 are tested one
      // at a time.
      if (ticks < 641310948000000000L)
      {
        if (ticks < 639919908000000000L)
          return new DateTime(639919908000000000L, DateTimeKind.Utc);
        if (ticks < 640046916000000000L)
          return new DateTime(640046916000000000L, DateTimeKind.Utc);
        if (ticks < 640234404000000000L)
          return new DateTime(640234404000000000L, DateTimeKind.Utc);
        if (ticks < 640367460000000000L)
          return new DateTime(640367460000000000L, DateTimeKind.Utc);
        if (ticks < 640548900000000000L)
          return new DateTime(640548900000000000L, DateTimeKind.Utc);
        if (ticks < 640681956000000000L)
          return new DateTime(640681956000000000L, DateTimeKind.Utc);
        if (ticks < 640863396000000000L)
          return new DateTime(640863396000000000L, DateTimeKind.Utc);
        if (ticks < 640996452000000000L)
          return new DateTime(640996452000000000L, DateTimeKind.Utc);
        if (ticks < 641183940000000000L)
          return new DateTime(641183940000000000L, DateTimeKind.Utc);
        return new DateTime(641310948000000000L, DateTimeKind.Utc);
      }
      // Past 641,310,948,000,000,000 each comparison pairs one bound with one return, in the same
      // order as UtcToLocal's last block.
      if (ticks < 641498436000000000L)
        return new DateTime(641498436000000000L, DateTimeKind.Utc);
      if (ticks < 641625444000000000L)
        return new DateTime(641625444000000000L, DateTimeKind.Utc);
      if (ticks < 641812932000000000L)
        return new DateTime(641812932000000000L, DateTimeKind.Utc);
      if (ticks < 641939940000000000L)
        return new DateTime(641939940000000000L, DateTimeKind.Utc);
      if (ticks < 642127428000000000L)
        return new DateTime(642127428000000000L, DateTimeKind.Utc);
      if (ticks < 642260484000000000L)
        return new DateTime(642260484000000000L, DateTimeKind.Utc);
      if (ticks < 642441924000000000L)
        return new DateTime(642441924000000000L, DateTimeKind.Utc);
      if (ticks < 642574980000000000L)
        return new DateTime(642574980000000000L, DateTimeKind.Utc);
      // 642,756,420,000,000,000 is the last instant at which UtcToLocal's offset changes, from two
      // hours to one.
      if (ticks < 642756420000000000L)
        return new DateTime(642756420000000000L, DateTimeKind.Utc);
      // Every tick at or after 642,756,420,000,000,000 gets this fixed value. UtcToLocal has no
      // bound here and keeps one hour across it.
      return new DateTime(642815100000000000L, DateTimeKind.Utc);
    }

    #endregion ITimeConverter Members

    #region ITimeZoneThresholdInfoProvider Members

    // Locks guarding the lazy initialization of the threshold data.
    private readonly object _lockUtcObj   = new object();
    /// <summary>
    /// Taken only by GetLocalThresholds. Separate objects let the two list builds and the summary
    /// build proceed without waiting on one another's lock.
    /// </summary>
    private readonly object _lockLocalObj = new object();
    /// <summary>
    /// Taken only by the ThresholdInfo getter, so the summary's creation has its own lock,
    /// independent of the two list locks.
    /// </summary>
    private readonly object _lockInfoObj  = new object();

    // UTC threshold information
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

    // Local threshold information
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

    // comprehensive threshold information
    private TimeZoneThresholdInfo _infoObj;

    /// <summary>
    /// Retrieves the UTC threshold information for the time zone.
    /// </summary>
    /// <returns>The UTC thresholds</returns>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      // Double-checked lazy initialization. This unlocked test lets every call after the first
      // build return the cached list without taking the lock.
      if (_utcThresholds == null)
      {
        // Only one thread at a time enters the build. Threads that passed the first test together
        // wait here.
        lock (_lockUtcObj)
        {
          // Second test inside the lock. A thread that waited while another built the list sees it
          // set and skips a second build, so all callers share one instance.
          if (_utcThresholds == null)
            _utcThresholds = InitializeUtcThresholds();
        }
      }
      // The list is not modified after assignment: it is a read-only wrapper, and the method that
      // built it kept no other reference.
      return _utcThresholds;
    }

    /// <summary>
    /// Initializes the UTC thresholds.
    /// </summary>
    /// <returns>UTC thresholds</returns>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      // Builds a fresh list on each call. Only the getter calls it, so it runs at most once per
      // instance. Each entry pairs a seconds value with the offset in force during the UTC
      // interval that ends there. For example, 1,356,993,480 seconds, plus 58,064,688,000 and
      // times 10,000,000, is 594,216,814,800,000,000, below which UtcToLocal adds the LMT offset.
      var thresholds = new List<ITimeZoneThreshold>();

      // LMT is 4,920 seconds, the same 49,200,000,000 ticks UtcToLocal adds before its first
      // bound.
      var o = new List<ITimeZoneOffset> {new TimeZoneOffset(4920, "LMT")};
      // The variables o and t are reassigned for each entry. Each Add has already stored the
      // earlier references, so reusing the names does not change entries added before.
      var t = new TimeZoneThreshold(1356993480, o);
      thresholds.Add(t);
      // 3,165,084,000 seconds is tick 612,297,720,000,000,000. The interval ending there uses one
      // hour, and the offset then rises to two, so the next entry is labelled CEST.
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(3165084000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(3213651600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(3226352400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(3242682000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(3258406800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(3274131600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(3281986800, o);
      thresholds.Add(t);
      // A second CET entry in a row. 3,292,966,800 seconds converts to 613,576,548,000,000,000,
      // and the intervals ending at 613,466,748,000,000,000 and here both use one hour, which
      // matches the two same-offset branches in UtcToLocal.
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(3292966800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(3304285200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      // This CET entry ends the long one-hour interval at 625,427,964,000,000,000. With the next
      // CET entry, 4,488,483,600 seconds, it forms the second place where the offset does not
      // change.
      t = new TimeZoneThreshold(4478108400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4488483600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4504208400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4519933200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4536262800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4551987600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4567712400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4583437200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4599162000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4614886800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4630611600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4646336400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4662061200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4677786000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4693510800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4709235600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4725565200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4741290000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4757014800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4772739600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4788464400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4804189200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4819914000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4835638800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4851363600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4867088400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4882813200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4899142800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      // The CEST interval ending here is 18,144,000 seconds long, 210 days, against 15,724,800
      // seconds for earlier CEST intervals such as the one ending at 4,504,208,400.
      t = new TimeZoneThreshold(4917286800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4930592400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4948736400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4962042000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4980186000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4993491600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5012240400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5024941200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5043690000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5056390800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5075139600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5088445200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5106589200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5119894800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5138038800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5151344400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5170093200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5182794000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5201542800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5214243600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5232992400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5245693200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5264442000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5277747600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5295891600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5309197200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5327341200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5340646800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5359395600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5372096400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5390845200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5403546000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5422294800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5435600400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5453744400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5467050000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5485194000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5498499600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5516643600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5529949200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5548698000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5561398800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5580147600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5592848400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5611597200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5624902800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5643046800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5656352400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5674496400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5687802000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5706550800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5719251600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5738000400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5750701200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5769450000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5782755600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5800899600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5814205200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5832349200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5845654800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5863798800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5877104400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5895853200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5908554000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5927302800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5940003600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5958752400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5972058000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5990202000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6003507600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6021651600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6034957200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6053706000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6066406800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6085155600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6097856400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6116605200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6129306000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6148054800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6161360400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6179504400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6192810000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6210954000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      // The last entry, 6,216,822,000 seconds, closes a one-hour interval and converts to
      // 642,815,100,000,000,000, the value GetNextDSTChange returns for every later tick. No entry
      // follows it, while UtcToLocal keeps one hour beyond it.
      t = new TimeZoneThreshold(6216822000, o);
      thresholds.Add(t);
      // ReadOnlyCollection exposes no Add or Remove, and the only other reference to the list is
      // this local variable, so the contents stay fixed once returned.
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

    /// <summary>
    /// Retrives the local threshold information for the time zone.
    /// </summary>
    /// <returns>The local thresholds</returns>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds()
    {
      // Same double-checked pattern as GetUtcThresholds, on its own lock, so building the local
      // list never waits for the UTC list's lock.
      if (_localThresholds == null)
      {
        lock (_lockLocalObj)
        {
          // Rechecked under the lock so that concurrent first callers do not each build a list.
          if (_localThresholds == null)
            _localThresholds = InitializeLocalThresholds();
        }
      }
      return _localThresholds;
    }

    /// <summary>
    /// Initializes the local thresholds.
    /// </summary>
    /// <returns>Local thresholds</returns>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      // Each entry holds a local seconds value and the offset or offsets valid in the local
      // interval that ends there. With the same conversion, the values match LocalToUtc's bounds:
      // 1,356,997,080 becomes 594,216,850,800,000,000.
      var thresholds = new List<ITimeZoneThreshold>();

      // The LMT interval ends 3,600 seconds, not 4,920, after the UTC switch (1,356,997,080 minus
      // 1,356,993,480). So the 1,320 repeated seconds after it are listed under CET only, which is
      // how LocalToUtc treats them.
      var o = new List<ITimeZoneOffset> {new TimeZoneOffset(4920, "LMT")};
      var t = new TimeZoneThreshold(1356997080, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      // CET lasts until the rise at 3,165,084,000 plus 7,200 seconds. The skipped wall-clock hour
      // lies inside this CET interval, and LocalToUtc subtracts one hour there.
      t = new TimeZoneThreshold(3165091200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      // CEST ends one hour after the fall at 3,213,651,600 seconds. From here to the next entry
      // each wall time occurs twice.
      t = new TimeZoneThreshold(3213655200, o);
      thresholds.Add(t);
      // Two offsets mark the repeated hour, ending at 3,213,658,800, which is the fall plus 7,200
      // seconds. CEST is listed first, and LocalToUtc subtracts two hours across the same range,
      // choosing the CEST reading.
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(3213658800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(3226359600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(3242685600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(3242689200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(3258414000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(3274135200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(3274138800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(3281990400, o);
      thresholds.Add(t);
      // A second CET entry in a row, matching LocalToUtc's bounds 613,466,784,000,000,000 and
      // 613,576,620,000,000,000, which both subtract one hour. No two-offset entry sits between
      // them because the offset did not fall.
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(3292974000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(3304288800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(3304292400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      // Ends 3,600 seconds after the UTC entry 4,478,108,400. With the next CET entry it matches
      // LocalToUtc's bounds 625,428,000,000,000,000 and 625,531,788,000,000,000, which both
      // subtract one hour.
      t = new TimeZoneThreshold(4478112000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4488490800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4504212000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4504215600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4519940400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4536266400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4536270000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4551994800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4567716000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4567719600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4583444400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4599165600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4599169200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4614894000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4630615200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4630618800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4646343600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4662064800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4662068400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4677793200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4693514400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4693518000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4709242800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4725568800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4725572400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4741297200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4757018400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4757022000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4772746800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4788468000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4788471600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4804196400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4819917600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4819921200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4835646000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4851367200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4851370800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4867095600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4882816800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4882820400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4899150000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4917290400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4917294000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4930599600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4948740000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4948743600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4962049200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(4980189600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(4980193200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(4993498800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5012244000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5012247600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5024948400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5043693600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5043697200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5056398000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5075143200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5075146800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5088452400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5106592800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5106596400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5119902000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5138042400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5138046000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5151351600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5170096800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5170100400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5182801200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5201546400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5201550000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5214250800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5232996000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5232999600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5245700400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5264445600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5264449200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5277754800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5295895200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5295898800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5309204400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5327344800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5327348400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5340654000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5359399200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5359402800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5372103600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5390848800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5390852400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5403553200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5422298400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5422302000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5435607600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5453748000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5453751600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5467057200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5485197600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5485201200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5498506800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5516647200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5516650800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5529956400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5548701600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5548705200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5561406000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5580151200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5580154800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5592855600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5611600800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5611604400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5624910000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5643050400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5643054000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5656359600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5674500000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5674503600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5687809200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5706554400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5706558000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5719258800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5738004000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5738007600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5750708400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5769453600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5769457200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5782762800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5800903200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5800906800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5814212400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5832352800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5832356400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5845662000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5863802400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5863806000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5877111600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5895856800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5895860400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5908561200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5927306400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5927310000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5940010800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5958756000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5958759600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(5972065200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(5990205600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(5990209200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6003514800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6021655200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(6021658800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6034964400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6053709600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(6053713200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6066414000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6085159200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(6085162800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6097863600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6116608800, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(6116612400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6129313200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6148058400, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(6148062000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6161367600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      t = new TimeZoneThreshold(6179508000, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(6179511600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      t = new TimeZoneThreshold(6192817200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(7200, "CEST")};
      // The final CEST and repeated-hour entries end at 6,210,957,600 and 6,210,961,200 seconds.
      // LocalToUtc's last block subtracts two hours across both, without a separate bound at the
      // first.
      t = new TimeZoneThreshold(6210957600, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset>
            {
              new TimeZoneOffset(7200, "CEST"), new TimeZoneOffset(3600, "CET")
            };
      t = new TimeZoneThreshold(6210961200, o);
      thresholds.Add(t);
      o = new List<ITimeZoneOffset> {new TimeZoneOffset(3600, "CET")};
      // The last local entry is 3,600 seconds after the last UTC entry and closes a CET interval.
      // LocalToUtc has no bound here and subtracts one hour on both sides.
      t = new TimeZoneThreshold(6216825600, o);
      thresholds.Add(t);
      // Wrapped read-only like the UTC list. Since the getter caches the result, the cost of
      // building it is paid at most once per instance.
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

    /// <summary>
    /// Retrieves the detailed summary for the threshold values of the time zone.
    /// </summary>
    TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo
    {
      // Creates the summary lazily with the same double-checked pattern, passing this instance to
      // its constructor. The object is created at most once per converter, and later calls return
      // the same reference.
      get
      {
        if (_infoObj == null)
        {
          lock (_lockInfoObj)
          {
            // Without this second test, two threads that both saw null would each construct a
            // summary, and callers could hold different objects.
            if (_infoObj == null)
              _infoObj = new TimeZoneThresholdInfo(this);
          }
        }
        // Returns the cached summary, which is never replaced once set.
        return _infoObj;
      }
    }

    #endregion ITimeZoneThresholdInfoProvider Members
  }
}
