/*
 * Converts instants between UTC and one zone's local clock using fixed tick bounds, and publishes
 * the same schedule as lists of thresholds. UtcToLocal and LocalToUtc each walk a nested chain of
 * ascending comparisons on DateTime.Ticks and apply a shift of -52 seconds, zero or +20 minutes.
 * GetNextDSTChange turns non-UTC input into UTC through LocalToUtc, then returns the next UTC
 * bound where the shift changes. The threshold lists and the info object are built on first
 * request and cached in fields, each guarded by its own lock object. The tick bounds and threshold
 * seconds encode one schedule, so editing one side alone makes converters and lists disagree.
 */
#pragma warning disable 0109

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorroRio;

namespace DorroRio.TimeZone {

  /// <summary>
  /// Implements both interfaces from one table of transitions. The conversion methods hold no state
  /// and read only constants. The only mutable state is the three cached fields, which are filled
  /// at most once under their locks and then returned as they are. All interface members are
  /// implemented explicitly, so callers must go through an ITimeConverter or
  /// ITimeZoneThresholdInfoProvider reference.
  /// </summary>
  internal sealed class Converter29 : ITimeConverter, ITimeZoneThresholdInfoProvider {

    /// <summary>
    /// Lock for the first build of _utcThresholds. It is kept separate from the other two locks, so
    /// building one cache never blocks a caller of another.
    /// </summary>
    private readonly object _lockUtcObj = new object();
    /// <summary>
    /// Stays null until the first GetUtcThresholds call and then keeps that read-only list for the
    /// life of the instance.
    /// </summary>
    private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
    /// <summary>
    /// Lock used only while _localThresholds is being built.
    /// </summary>
    private readonly object _lockLocalObj = new object();
    /// <summary>
    /// Stays null until the first GetLocalThresholds call and then keeps the list built by
    /// InitializeLocalThresholds.
    /// </summary>
    private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
    /// <summary>
    /// Lock used only while _infoObj is being created.
    /// </summary>
    private readonly object _lockInfoObj = new object();
    /// <summary>
    /// Stays null until ThresholdInfo is first read, then keeps that single object, which was
    /// handed this converter when it was built.
    /// </summary>
    private TimeZoneThresholdInfo _infoObj;



    /// <summary>
    /// Identifier string of this zone. It is a constant, separate from TimeZoneName.
    /// </summary>
    public string TimeZoneId {
      get { return "29"; }
    }


    /// <summary>
    /// Zone name returned as a constant string. Nothing in this class reads it.
    /// </summary>
    public string TimeZoneName {
      get { return "Africa/Accra"; }
    }


    /// <summary>
    /// Maps a UTC instant to local time by finding the interval that holds the tick count and
    /// adding that interval's offset. There are three offsets: minus 520000000 ticks (52 seconds)
    /// before the first bound, plus 12000000000 ticks (20 minutes) inside 23 summer windows, and
    /// zero elsewhere. The input Kind is not checked, and the result is always marked Unspecified.
    /// The checks are nested in outer groups, so a lookup compares against a group bound first and
    /// then scans only about ten bounds.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc) {
      // Only the raw tick count is used. A Local or Unspecified value is therefore read as if it
      // were already UTC.
      long utcTicks = utc.Ticks;

      // First outer group. It covers everything before the fourth summer window ends at
      // 606838164000000000, so later instants skip these ten checks.
      if (utcTicks < 606838164000000000) {
        // Before 604946016520000000 the earliest offset applies, which is 52 seconds behind UTC.
        // Math.Max clamps the result at tick 0, so an input under 52 seconds does not produce a
        // negative tick count, which the DateTime constructor would reject.
        if (utcTicks < 604946016520000000) {
          return new DateTime(Math.Max(utcTicks - 520000000, 0L), DateTimeKind.Unspecified);
        }
        // Both this interval and the next add zero. The bound at 605576736000000000 only splits
        // two zero-offset periods, which is why GetNextDSTChange does not report it as a change.
        if (utcTicks < 605576736000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 605787552000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        // First summer window, from 605787552000000000 up to 605892084000000000, adds 20 minutes.
        // Example: UTC 605800000000000000 fails every earlier test, passes this one and yields
        // local 605812000000000000.
        if (utcTicks < 605892084000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        // Back to zero offset until the next window opens. From here on, each zero interval is
        // followed by a window that adds 20 minutes, and each window ends exactly where the next
        // interval starts.
        if (utcTicks < 606102912000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 606207444000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 606418272000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 606522804000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 606733632000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        // Reached for UTC ticks in [606733632000000000, 606838164000000000), the last summer
        // window of this group. No further check is needed, because the outer test already bounded
        // the value.
        return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
      }
      // Second outer group, up to 608416692000000000. It keeps the same alternation of zero and
      // +20 minute intervals as the first group.
      if (utcTicks < 608416692000000000) {
        if (utcTicks < 607049856000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 607154388000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 607365216000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 607469748000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 607680576000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 607785108000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 607995936000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 608100468000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 608312160000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        // Last window of the second group, [608312160000000000, 608416692000000000).
        return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
      }
      // Third outer group, up to 609994356000000000, with the same pattern.
      if (utcTicks < 609994356000000000) {
        if (utcTicks < 608627520000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 608732052000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 608942880000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 609047412000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 609258240000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 609362772000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 609574464000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 609678996000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 609889824000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
      }
      // Fourth outer group, up to 611572020000000000.
      if (utcTicks < 611572020000000000) {
        if (utcTicks < 610205184000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 610309716000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 610520544000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 610625076000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 610836768000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 610941300000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 611152128000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        if (utcTicks < 611256660000000000) {
          return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
        }
        if (utcTicks < 611467488000000000) {
          return new DateTime(utcTicks, DateTimeKind.Unspecified);
        }
        return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
      }
      // The remaining bounds are checked in one flat chain with no further outer grouping.
      if (utcTicks < 611782848000000000) {
        return new DateTime(utcTicks, DateTimeKind.Unspecified);
      }
      if (utcTicks < 611887380000000000) {
        return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
      }
      if (utcTicks < 612099072000000000) {
        return new DateTime(utcTicks, DateTimeKind.Unspecified);
      }
      if (utcTicks < 612203604000000000) {
        return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
      }
      if (utcTicks < 612414432000000000) {
        return new DateTime(utcTicks, DateTimeKind.Unspecified);
      }
      if (utcTicks < 612518964000000000) {
        return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
      }
      if (utcTicks < 612729792000000000) {
        return new DateTime(utcTicks, DateTimeKind.Unspecified);
      }
      // Final summer window, [612729792000000000, 612834324000000000). Its end is also the last
      // finite bound that GetNextDSTChange reports.
      if (utcTicks < 612834324000000000) {
        return new DateTime(utcTicks + 12000000000, DateTimeKind.Unspecified);
      }
      // From 612834324000000000 on, the offset stays zero with no upper limit, so far-future
      // instants come back unchanged and only their Kind becomes Unspecified.
      return new DateTime(utcTicks, DateTimeKind.Unspecified);
    }



    /// <summary>
    /// Maps a local wall-clock time to UTC and always returns Kind Utc. Local bounds are the UTC
    /// bounds shifted by the offset in force, so a spring-forward leaves a 20-minute gap and a
    /// fall-back leaves a 20-minute overlap. Gap times are shifted with the offset from before the
    /// jump. Overlap times take the summer reading, the earlier of the two UTC instants. Because of
    /// the gap, a round trip through UtcToLocal does not always return the same local value.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local) {
      // The input Kind is ignored, as in UtcToLocal, and only the tick count decides the interval.
      long localTicks = local.Ticks;

      // First outer group, ending at the local start of the fourth summer window's overlap,
      // 606522804000000000.
      if (localTicks < 606522804000000000) {
        // Before the first bound the local clock is 52 seconds behind, so 520000000 ticks are
        // added back to reach UTC. This comparison uses the same number as the UTC bound in
        // UtcToLocal.
        if (localTicks < 604946016520000000) {
          return new DateTime(localTicks + 520000000, DateTimeKind.Utc);
        }
        // Zero-offset interval ending at 605576736000000000. It splits off for the same reason as
        // in UtcToLocal, and the result is the same on both sides.
        if (localTicks < 605576736000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        // The bound is 605787564000000000, 20 minutes after the UTC start of the first window.
        // Local ticks in [605787552000000000, 605787564000000000) never appear on the clock and
        // are returned unchanged. Example: local 605787558000000000 gives UTC 605787558000000000,
        // and UtcToLocal turns that back into 605787570000000000.
        if (localTicks < 605787564000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        // Summer time with no ambiguity. Subtracting 12000000000 ticks (20 minutes) gives UTC.
        if (localTicks < 605892084000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        // Overlap from 605892084000000000 to 605892096000000000, where the clock shows these times
        // twice. The summer offset is kept. Example: local 605892090000000000 gives UTC
        // 605892078000000000, six minutes before the fall-back instant. This branch gives the same
        // result as the one above, so the split only marks where the overlap begins.
        if (localTicks < 605892096000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        // Zero offset until 606102924000000000, the local start of the next gap, which is 20
        // minutes after the UTC bound 606102912000000000. Gap ticks are again returned unchanged.
        if (localTicks < 606102924000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 606207444000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        // Second overlap, [606207444000000000, 606207456000000000), resolved to the summer reading
        // like the first.
        if (localTicks < 606207456000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 606418284000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        // Summer interval [606418284000000000, 606522804000000000). The overlap that follows it is
        // handled at the start of the next group.
        return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
      }
      // Second outer group, up to 607469760000000000. It starts with the overlap left over from
      // the first group.
      if (localTicks < 607469760000000000) {
        // Overlap [606522804000000000, 606522816000000000), still read as summer time.
        if (localTicks < 606522816000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 606733644000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 606838164000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 606838176000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 607049868000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 607154388000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 607154400000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 607365228000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
      }
      // Third outer group, up to 608627532000000000. Its bounds follow the same pattern: gap end,
      // overlap start, overlap end.
      if (localTicks < 608627532000000000) {
        if (localTicks < 607680588000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 607785108000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 607785120000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 607995948000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 608100468000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 608100480000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 608312172000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 608416692000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 608416704000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        // Zero offset from the end of the overlap at 608416704000000000 up to the next gap end,
        // 608627532000000000.
        return new DateTime(localTicks, DateTimeKind.Utc);
      }
      // Fourth outer group, up to 609678996000000000. It opens with the summer interval carried
      // over from the group before.
      if (localTicks < 609678996000000000) {
        if (localTicks < 608732052000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 608732064000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 608942892000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 609047412000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 609047424000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 609258252000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 609362772000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 609362784000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 609574476000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
      }
      // Fifth outer group, up to 610625088000000000. It begins with the overlap ending at
      // 609679008000000000.
      if (localTicks < 610625088000000000) {
        if (localTicks < 609679008000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 609889836000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 609994356000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 609994368000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 610205196000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 610309716000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 610309728000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 610520556000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
      }
      // Sixth outer group, up to 611782860000000000.
      if (localTicks < 611782860000000000) {
        if (localTicks < 610836780000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 610941300000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 610941312000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 611152140000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 611256660000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 611256672000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 611467500000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 611572020000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 611572032000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        return new DateTime(localTicks, DateTimeKind.Utc);
      }
      // Seventh outer group, ending at the local start of the final overlap.
      if (localTicks < 612834324000000000) {
        if (localTicks < 611887380000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 611887392000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 612099084000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 612203604000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 612203616000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 612414444000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        if (localTicks < 612518964000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 612518976000000000) {
          return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
        }
        if (localTicks < 612729804000000000) {
          return new DateTime(localTicks, DateTimeKind.Utc);
        }
        return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
      }
      // Final overlap, [612834324000000000, 612834336000000000), read as summer time.
      if (localTicks < 612834336000000000) {
        return new DateTime(localTicks - 12000000000, DateTimeKind.Utc);
      }
      // After the final overlap the offset is zero with no upper limit, so the ticks pass through
      // and only the Kind changes to Utc.
      return new DateTime(localTicks, DateTimeKind.Utc);
    }



    /// <summary>
    /// Returns the first UTC transition that is strictly later than the given instant, using the
    /// bounds where UtcToLocal changes offset. Input equal to a bound gets the next bound. Example:
    /// 605787552000000000 fails the first two tests and returns 605892084000000000. The result
    /// always has Kind Utc, whatever the input Kind was.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current) {

      // The time is changed into UTC
      if (current.Kind != DateTimeKind.Utc) {
        // Both Local and Unspecified input go through this class's own LocalToUtc, so they are
        // read as this zone's wall clock and not as the machine's local time. Gap and overlap
        // times therefore follow the rules LocalToUtc applies.
        current = ((ITimeConverter)(this)).LocalToUtc(current);
      }

      // Only the tick count matters from here on.
      var currentTicks = current.Ticks;

      // First outer group, ending at the UTC start of the fifth summer window.
      if (currentTicks < 607049856000000000) {
        if (currentTicks < 604946016520000000) {
          // Before the first bound, the next change is the end of the 52-second offset.
          return new DateTime(604946016520000000, DateTimeKind.Utc);
        }
        // The next bound after the first is 605787552000000000. The zero-to-zero split at
        // 605576736000000000 is skipped on purpose, because no offset changes there.
        if (currentTicks < 605787552000000000) {
          return new DateTime(605787552000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 605892084000000000) {
          return new DateTime(605892084000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 606102912000000000) {
          return new DateTime(606102912000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 606207444000000000) {
          return new DateTime(606207444000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 606418272000000000) {
          return new DateTime(606418272000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 606522804000000000) {
          return new DateTime(606522804000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 606733632000000000) {
          return new DateTime(606733632000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 606838164000000000) {
          return new DateTime(606838164000000000, DateTimeKind.Utc);
        }
        // Reached for ticks in [606838164000000000, 607049856000000000). The next change is the
        // start of the following summer window.
        return new DateTime(607049856000000000, DateTimeKind.Utc);
      }
      // Second outer group, up to 608627520000000000. Start and end bounds of each summer window
      // alternate.
      if (currentTicks < 608627520000000000) {
        if (currentTicks < 607154388000000000) {
          return new DateTime(607154388000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 607365216000000000) {
          return new DateTime(607365216000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 607469748000000000) {
          return new DateTime(607469748000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 607680576000000000) {
          return new DateTime(607680576000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 607785108000000000) {
          return new DateTime(607785108000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 607995936000000000) {
          return new DateTime(607995936000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 608100468000000000) {
          return new DateTime(608100468000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 608312160000000000) {
          return new DateTime(608312160000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 608416692000000000) {
          return new DateTime(608416692000000000, DateTimeKind.Utc);
        }
        return new DateTime(608627520000000000, DateTimeKind.Utc);
      }
      // Third outer group, up to 610205184000000000.
      if (currentTicks < 610205184000000000) {
        if (currentTicks < 608732052000000000) {
          return new DateTime(608732052000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 608942880000000000) {
          return new DateTime(608942880000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 609047412000000000) {
          return new DateTime(609047412000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 609258240000000000) {
          return new DateTime(609258240000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 609362772000000000) {
          return new DateTime(609362772000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 609574464000000000) {
          return new DateTime(609574464000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 609678996000000000) {
          return new DateTime(609678996000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 609889824000000000) {
          return new DateTime(609889824000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 609994356000000000) {
          return new DateTime(609994356000000000, DateTimeKind.Utc);
        }
        return new DateTime(610205184000000000, DateTimeKind.Utc);
      }
      // Fourth outer group, up to 611782848000000000.
      if (currentTicks < 611782848000000000) {
        if (currentTicks < 610309716000000000) {
          return new DateTime(610309716000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 610520544000000000) {
          return new DateTime(610520544000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 610625076000000000) {
          return new DateTime(610625076000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 610836768000000000) {
          return new DateTime(610836768000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 610941300000000000) {
          return new DateTime(610941300000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 611152128000000000) {
          return new DateTime(611152128000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 611256660000000000) {
          return new DateTime(611256660000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 611467488000000000) {
          return new DateTime(611467488000000000, DateTimeKind.Utc);
        }
        if (currentTicks < 611572020000000000) {
          return new DateTime(611572020000000000, DateTimeKind.Utc);
        }
        return new DateTime(611782848000000000, DateTimeKind.Utc);
      }
      // Beyond the grouped range, the bounds are checked one by one.
      if (currentTicks < 611887380000000000) {
        return new DateTime(611887380000000000, DateTimeKind.Utc);
      }
      if (currentTicks < 612099072000000000) {
        return new DateTime(612099072000000000, DateTimeKind.Utc);
      }
      if (currentTicks < 612203604000000000) {
        return new DateTime(612203604000000000, DateTimeKind.Utc);
      }
      if (currentTicks < 612414432000000000) {
        return new DateTime(612414432000000000, DateTimeKind.Utc);
      }
      if (currentTicks < 612518964000000000) {
        return new DateTime(612518964000000000, DateTimeKind.Utc);
      }
      if (currentTicks < 612729792000000000) {
        return new DateTime(612729792000000000, DateTimeKind.Utc);
      }
      // Last real transition, the end of the final summer window.
      if (currentTicks < 612834324000000000) {
        return new DateTime(612834324000000000, DateTimeKind.Utc);
      }
      // Every instant from 612834324000000000 on gets this fixed far value. That includes instants
      // already later than it, so the result is not always after the input. It equals the tick
      // form of the last threshold in both lists.
      return new DateTime(642815136000000000, DateTimeKind.Utc);
    }



    /// <summary>
    /// Returns the UTC threshold list and builds it on first use. The outer null test avoids
    /// locking once the list exists. The second test inside the lock ensures that threads racing on
    /// the first call build it once and all get the same list.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds(){
      if (_utcThresholds == null) {
        lock (_lockUtcObj) {
          if (_utcThresholds == null) {
            // The static builder keeps no state, so only the assignment needs the lock.
            _utcThresholds = InitializeUtcThresholds();
          }
        }
      }
      return _utcThresholds;
    }


    /// <summary>
    /// Builds the thresholds in ascending order. Each entry holds an offset in seconds that agrees
    /// with UtcToLocal for the interval ending at that entry's value. Threshold values are seconds
    /// that differ from the converters' tick bounds by a fixed 58064688000 seconds. Example:
    /// (2429913652 + 58064688000) × 10000000 = 604946016520000000. The result is wrapped read-only,
    /// so callers cannot add or remove entries.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
      List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
      List<ITimeZoneOffset> offsets;
      ITimeZoneThreshold current;
      // Each entry gets its own offsets list. If one list were reused, later Add calls would leak
      // into entries already built.
      offsets = new List<ITimeZoneOffset>();
      // -52 seconds matches the 520000000-tick shift UtcToLocal applies before its first bound.
      offsets.Add(new TimeZoneOffset(-52, "LMT"));
      current = new TimeZoneThreshold(2429913652, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      // Zero-offset period ending at 605576736000000000. It is listed even though the next entry
      // also has offset zero.
      current = new TimeZoneThreshold(2492985600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      // A second zero-offset entry in a row. It matches the extra split at 605576736000000000 that
      // the converters keep.
      current = new TimeZoneThreshold(2514067200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      // An offset of 1200 seconds is the 12000000000-tick shift of the summer windows.
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      // 2524520400 corresponds to the tick bound 605892084000000000, where the first summer window
      // ends.
      current = new TimeZoneThreshold(2524520400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      // Zero-offset period up to 2545603200, which corresponds to 606102912000000000, the start of
      // the second window. From here the entries alternate until the last summer entry.
      current = new TimeZoneThreshold(2545603200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2556056400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2577139200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2587592400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2608675200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2619128400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2640297600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2650750800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2671833600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2682286800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2703369600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2713822800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2734905600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2745358800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2766528000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2776981200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2798064000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2808517200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2829600000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2840053200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2861136000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2871589200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2892758400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2903211600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2924294400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2934747600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2955830400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2966283600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2987366400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2997819600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3018988800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3029442000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3050524800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3060978000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3082060800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3092514000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3113596800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3124050000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3145219200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3155672400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3176755200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3187208400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3208291200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      // Last summer entry. It ends at the tick bound 612834324000000000, after which UtcToLocal
      // adds nothing.
      current = new TimeZoneThreshold(3218744400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      // Final zero-offset entry. Its value corresponds to 642815136000000000, the fixed fallback
      // of GetNextDSTChange.
      current = new TimeZoneThreshold(6216825600, offsets);
      thresholds.Add(current);
      // The list is not copied, but nothing else holds a reference to it, so the wrapper is the
      // only way to reach it.
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }



    /// <summary>
    /// Local counterpart of GetUtcThresholds. It uses the same double-checked pattern with its own
    /// lock and field.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds(){
      if (_localThresholds == null) {
        lock (_lockLocalObj) {
          if (_localThresholds == null) {
            // Built at most once per instance, under _lockLocalObj.
            _localThresholds = InitializeLocalThresholds();
          }
        }
      }
      return _localThresholds;
    }


    /// <summary>
    /// Builds thresholds on the local time line. Zero-offset periods end 1200 seconds later than in
    /// the UTC list, because they end at the local gap end. After each summer period there is an
    /// extra entry that holds both offsets, which marks the overlap where a wall-clock time can be
    /// read either way. Both time lines use the same fixed seconds difference from the converters'
    /// tick bounds.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
      List<ITimeZoneThreshold> thresholds = new List<ITimeZoneThreshold>();
      List<ITimeZoneOffset> offsets;
      ITimeZoneThreshold current;
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-52, "LMT"));
      current = new TimeZoneThreshold(2429913652, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2492985600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      // 2514068400 is 1200 seconds after the UTC value 2514067200. It matches the gap end
      // 605787564000000000 in LocalToUtc, so gap times fall inside this zero-offset period.
      current = new TimeZoneThreshold(2514068400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      // Summer period ending where the fall-back overlap begins, which corresponds to
      // 605892084000000000.
      current = new TimeZoneThreshold(2524520400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      // Two offsets, summer first, for the overlap up to 2524521600, which corresponds to
      // 605892096000000000. LocalToUtc resolves this range with the first of them.
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2524521600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      // Zero-offset period ending at the next gap end, 2545604400, which is 1200 seconds after its
      // UTC value.
      current = new TimeZoneThreshold(2545604400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2556056400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2556057600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2577140400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2587592400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2587593600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2608676400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2619128400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2619129600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2640298800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2650750800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2650752000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2671834800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2682286800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2682288000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2703370800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2713822800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2713824000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2734906800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2745358800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2745360000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2766529200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2776981200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2776982400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2798065200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2808517200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2808518400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2829601200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2840053200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2840054400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2861137200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2871589200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2871590400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2892759600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2903211600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2903212800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2924295600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2934747600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2934748800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2955831600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2966283600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2966284800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2987367600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(2997819600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(2997820800, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3018990000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3029442000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3029443200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3050526000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3060978000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3060979200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3082062000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3092514000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3092515200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3113598000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3124050000, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3124051200, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3145220400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3155672400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3155673600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3176756400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3187208400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3187209600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3208292400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      current = new TimeZoneThreshold(3218744400, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      // Final overlap entry. It ends at 3218745600, which matches the LocalToUtc bound
      // 612834336000000000.
      offsets.Add(new TimeZoneOffset(1200, "GHST"));
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      current = new TimeZoneThreshold(3218745600, offsets);
      thresholds.Add(current);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(0, "GMT0"));
      // The last entry has the same value as in the UTC list, because the offset is zero there on
      // both time lines.
      current = new TimeZoneThreshold(6216825600, offsets);
      thresholds.Add(current);
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }



    /// <summary>
    /// Lazily creates one TimeZoneThresholdInfo for this converter and returns that same object on
    /// every later read. It uses the same double-checked locking as the threshold getters, with its
    /// own lock.
    /// </summary>
    TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
      get {
        if (_infoObj == null) {
          lock (_lockInfoObj) {
            if (_infoObj == null) {
              // The constructor is given this instance, so the info object is built from this
              // class and not from a separate copy of its data.
              _infoObj = new TimeZoneThresholdInfo(this);
            }
          }
        }
        return _infoObj;
      }
    }
  }
}
