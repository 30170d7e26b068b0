/*
 * Converts between UTC and Indian/Antananarivo wall time by comparing a DateTime's ticks against
 * fixed change boundaries, and exposes the same periods as threshold lists. UtcToLocal and
 * GetNextDSTChange test one shared set of UTC tick boundaries in ascending order. LocalToUtc tests
 * those boundaries shifted onto the wall clock, with an extra branch where the clock moves back.
 * The two threshold lists and the info object are each built on first request under their own
 * lock, then cached in instance fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
  internal sealed class Converter175 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    // Instance fields
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
    /// <summary>
    /// Null until GetLocalThresholds first runs, then reused for every later call.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
    private TimeZoneThresholdInfo _infoObj;

    // Locks
    private readonly object _lockUtcObj = new object();
    private readonly object _lockLocalObj = new object();
    private readonly object _lockInfoObj = new object();
    
    public string TimeZoneId { get { return "175"; } }
    public string TimeZoneName { get { return "Indian/Antananarivo"; } }
    
    /// <summary>
    /// Finds the first boundary above the input's ticks and adds the offset in force before it. The
    /// input's Kind is not checked, and the result is Unspecified. Example: 611000000000000000
    /// falls below 611888166000000000, so 90000000000 ticks (2h30m) are added.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      long ticks = utc.Ticks;
      // TIMEZONE: Indian/Antananarivo
      if (ticks < 608258503640000000)
      {
        // 88360000000 ticks is 8836 seconds (2h27m16s), the LMT offset in the threshold lists.
        return new DateTime(ticks + 88360000000, DateTimeKind.Unspecified);
      }

      if (ticks < 608732820000000000)
      {
        return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
      }

      if (ticks < 611888166000000000)
      {
        return new DateTime(ticks + 90000000000, DateTimeKind.Unspecified);
      }

      if (ticks < 618199677000000000)
      {
        return new DateTime(ticks + 99000000000, DateTimeKind.Unspecified);
      }

      // Every tick from the last boundary onward gets 3 hours, and no later change is modelled.
      return new DateTime(ticks + 108000000000, DateTimeKind.Unspecified);
    }

    /// <summary>
    /// Each boundary is the UTC boundary plus the offset that starts there. Wall times in a forward
    /// jump therefore use the old offset. Example: 608258600000000000 minus 88360000000 gives
    /// 608258511640000000, which is already past the UTC change.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      long ticks = local.Ticks;
      // TIMEZONE: Indian/Antananarivo
      if (ticks < 608258611640000000)
      {
        // Math.Max keeps the result at zero or above, because DateTime rejects negative ticks for
        // wall times within 2h27m16s of MinValue.
        return new DateTime(Math.Max(ticks - 88360000000, 0L), DateTimeKind.Utc);
      }

      // At 608732820000000000 the offset drops from 3h to 2h30m, so wall ticks from
      // 608732910000000000 to 608732928000000000 occur twice. This branch and the next both
      // subtract 3 hours, which resolves that half hour to the pre-change reading.
      if (ticks < 608732910000000000)
      {
        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
      }

      if (ticks < 608732928000000000)
      {
        return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
      }

      if (ticks < 611888265000000000)
      {
        return new DateTime(ticks - 90000000000, DateTimeKind.Utc);
      }

      if (ticks < 618199785000000000)
      {
        return new DateTime(ticks - 99000000000, DateTimeKind.Utc);
      }

      return new DateTime(ticks - 108000000000, DateTimeKind.Utc);
    }

    /// <summary>
    /// Any Kind other than Utc is treated as this zone's wall time and converted first. The strict
    /// comparisons return the boundary after the input, so an input exactly on a boundary gets the
    /// following one.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      if (current.Kind != DateTimeKind.Utc)
      {
        current = ((ITimeConverter) this).LocalToUtc(current);
      }

      long ticks = current.Ticks;

      // TIMEZONE: Indian/Antananarivo
      if (ticks < 608258503640000000)
      {
        return new DateTime(608258503640000000, DateTimeKind.Utc);
      }

      if (ticks < 608732820000000000)
      {
        return new DateTime(608732820000000000, DateTimeKind.Utc);
      }

      if (ticks < 611888166000000000)
      {
        return new DateTime(611888166000000000, DateTimeKind.Utc);
      }

      if (ticks < 618199677000000000)
      {
        return new DateTime(618199677000000000, DateTimeKind.Utc);
      }

      // This fixed value equals the final UTC threshold, 6216814800 seconds, on the tick scale.
      return new DateTime(642815028000000000, DateTimeKind.Utc);
    }

    /// <summary>
    /// The unlocked test skips locking once the list exists. The inner test stops a second build
    /// when another thread finished while this one waited.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      if (_utcThresholds == null)
      {
        lock (_lockUtcObj)
        {
          if (_utcThresholds == null)
          {
            _utcThresholds = InitializeUtcThresholds();
          }
        }
      }

      return _utcThresholds;
    }

    /// <summary>
    /// Each entry gives the end of a period, in seconds, together with the offset that UtcToLocal
    /// applies before it. Seconds × 10^7 + 580646880000000000 gives the tick boundary, e.g.
    /// 2761162364 → 608258503640000000.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      // TIMEZONE: Indian/Antananarivo
      var thresholds = new List<ITimeZoneThreshold>();
      
      var offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(8836, "LMT"));
      ITimeZoneThreshold threshold = new TimeZoneThreshold(2761162364, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
      threshold = new TimeZoneThreshold(2808594000, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
      threshold = new TimeZoneThreshold(3124128600, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(9900, "BEAUT-2T"));
      threshold = new TimeZoneThreshold(3755279700, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
      threshold = new TimeZoneThreshold(6216814800, offsets);
      thresholds.Add(threshold);
      
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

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
    /// Local bounds are the UTC seconds plus the offset that begins there, e.g. 2761162364 + 10800
    /// = 2761173164.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      // TIMEZONE: Indian/Antananarivo
      var thresholds = new List<ITimeZoneThreshold>();
      
      var offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(8836, "LMT"));
      ITimeZoneThreshold threshold = new TimeZoneThreshold(2761173164, offsets);
      thresholds.Add(threshold);
      
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
      threshold = new TimeZoneThreshold(2808603000, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      // From 2808603000 to 2808604800 (1800 s) wall times are ambiguous, so both offsets are
      // listed, the earlier 3-hour one first.
      offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
      offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
      threshold = new TimeZoneThreshold(2808604800, offsets);
      thresholds.Add(threshold);
      
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(9000, "BEAT-2H"));
      threshold = new TimeZoneThreshold(3124138500, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(9900, "BEAUT-2T"));
      threshold = new TimeZoneThreshold(3755290500, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "EAT-3"));
      threshold = new TimeZoneThreshold(6216825600, offsets);
      thresholds.Add(threshold);
      
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

    /// <summary>
    /// Built from this provider once and cached, with the same double-checked locking as the
    /// threshold lists.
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
              _infoObj = new TimeZoneThresholdInfo(this);
            }
          }
        }

        return _infoObj;
      }
    }
  }
}
