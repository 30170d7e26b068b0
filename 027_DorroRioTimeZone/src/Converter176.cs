/*
 * Converts between UTC and Indian/Mauritius wall time by comparing ticks against ascending fixed
 * boundaries. After a 3h50m start the offset is 4 hours, with two spells at 5 hours. UtcToLocal
 * and GetNextDSTChange share the UTC boundaries. LocalToUtc uses wall-clock boundaries and splits
 * each return to 4 hours into two branches with the same result. The two threshold lists and
 * ThresholdInfo are built on first use under separate locks and reused afterwards. The lists come
 * from static builders, so every instance gets the same contents.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
  internal sealed class Converter176 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    // Instance fields
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
    /// <summary>
    /// Null until GetLocalThresholds first runs, then shared by all later callers.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
    private TimeZoneThresholdInfo _infoObj;

    // Locks
    private readonly object _lockUtcObj = new object();
    private readonly object _lockLocalObj = new object();
    private readonly object _lockInfoObj = new object();
    
    public string TimeZoneId { get { return "176"; } }
    public string TimeZoneName { get { return "Indian/Mauritius"; } }
    
    /// <summary>
    /// Adds the offset of the first boundary above the input's ticks and returns an Unspecified
    /// result, whatever the input's Kind. Example: 625400000000000000 lies between
    /// 625386384000000000 and 625526316000000000, so it gains 180000000000 ticks (5 h).
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      long ticks = utc.Ticks;
      // TIMEZONE: Indian/Mauritius
      if (ticks < 601474326000000000)
      {
        // 138000000000 ticks is 13800 seconds (3h50m), the LMT offset in the threshold lists.
        return new DateTime(ticks + 138000000000, DateTimeKind.Unspecified);
      }

      if (ticks < 625386384000000000)
      {
        return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
      }

      if (ticks < 625526316000000000)
      {
        return new DateTime(ticks + 180000000000, DateTimeKind.Unspecified);
      }

      if (ticks < 633605688000000000)
      {
        return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
      }

      if (ticks < 633738708000000000)
      {
        return new DateTime(ticks + 180000000000, DateTimeKind.Unspecified);
      }

      return new DateTime(ticks + 144000000000, DateTimeKind.Unspecified);
    }

    /// <summary>
    /// Boundaries are the UTC boundaries plus the offset that starts at each. In the 4h→5h jump at
    /// 625386384000000000, wall times in the skipped hour fall below 625386564000000000 and are
    /// converted with 4 hours.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      long ticks = local.Ticks;
      // TIMEZONE: Indian/Mauritius
      if (ticks < 601474470000000000)
      {
        // Clamped at zero because DateTime rejects negative ticks, which would occur within 3h50m
        // of MinValue.
        return new DateTime(Math.Max(ticks - 138000000000, 0L), DateTimeKind.Utc);
      }

      if (ticks < 625386564000000000)
      {
        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
      }

      // After the 5h→4h change at 625526316000000000, wall ticks from 625526460000000000 to
      // 625526496000000000 occur twice. This branch and the next both subtract 5 hours. Example:
      // 625526470000000000 → 625526290000000000, a UTC instant before the change.
      if (ticks < 625526460000000000)
      {
        return new DateTime(ticks - 180000000000, DateTimeKind.Utc);
      }

      if (ticks < 625526496000000000)
      {
        return new DateTime(ticks - 180000000000, DateTimeKind.Utc);
      }

      if (ticks < 633605868000000000)
      {
        return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
      }

      // The same two-branch split handles the second return to 4 hours, at 633738708000000000.
      if (ticks < 633738852000000000)
      {
        return new DateTime(ticks - 180000000000, DateTimeKind.Utc);
      }

      if (ticks < 633738888000000000)
      {
        return new DateTime(ticks - 180000000000, DateTimeKind.Utc);
      }

      return new DateTime(ticks - 144000000000, DateTimeKind.Utc);
    }

    /// <summary>
    /// Any Kind other than Utc is read as Mauritius wall time and converted first. Strict
    /// comparisons mean an input exactly on a boundary gets the next boundary.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      if (current.Kind != DateTimeKind.Utc)
      {
        current = ((ITimeConverter) this).LocalToUtc(current);
      }

      long ticks = current.Ticks;

      // TIMEZONE: Indian/Mauritius
      if (ticks < 601474326000000000)
      {
        return new DateTime(601474326000000000, DateTimeKind.Utc);
      }

      if (ticks < 625386384000000000)
      {
        return new DateTime(625386384000000000, DateTimeKind.Utc);
      }

      if (ticks < 625526316000000000)
      {
        return new DateTime(625526316000000000, DateTimeKind.Utc);
      }

      if (ticks < 633605688000000000)
      {
        return new DateTime(633605688000000000, DateTimeKind.Utc);
      }

      if (ticks < 633738708000000000)
      {
        return new DateTime(633738708000000000, DateTimeKind.Utc);
      }

      // Every input from 633738708000000000 on gets this fixed value. It equals the last UTC
      // threshold, 6216811200 seconds, on the tick scale.
      return new DateTime(642814992000000000, DateTimeKind.Utc);
    }

    /// <summary>
    /// The unlocked check avoids locking once the list exists. The check inside the lock prevents a
    /// second build by a thread that waited.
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
    /// Thresholds are seconds on a scale 58064688000 seconds behind ticks / 10^7. Each one marks
    /// the end of a period under its listed offset, e.g. 2082744600 → 601474326000000000 ticks,
    /// where LMT ends.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      // TIMEZONE: Indian/Mauritius
      var thresholds = new List<ITimeZoneThreshold>();
      
      var offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(13800, "LMT"));
      ITimeZoneThreshold threshold = new TimeZoneThreshold(2082744600, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(14400, "MUT-4"));
      threshold = new TimeZoneThreshold(4473950400, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(18000, "MUST-5"));
      threshold = new TimeZoneThreshold(4487943600, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(14400, "MUT-4"));
      threshold = new TimeZoneThreshold(5295880800, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(18000, "MUST-5"));
      threshold = new TimeZoneThreshold(5309182800, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(14400, "MUT-4"));
      threshold = new TimeZoneThreshold(6216811200, offsets);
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
    /// Each bound is the UTC threshold plus the offset starting there, e.g. 2082744600 + 14400 =
    /// 2082759000. Entries with two offsets cover the repeated hour after a return to 4 hours.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      // TIMEZONE: Indian/Mauritius
      var thresholds = new List<ITimeZoneThreshold>();
      
      var offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(13800, "LMT"));
      ITimeZoneThreshold threshold = new TimeZoneThreshold(2082759000, offsets);
      thresholds.Add(threshold);
      
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(14400, "MUT-4"));
      threshold = new TimeZoneThreshold(4473968400, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(18000, "MUST-5"));
      threshold = new TimeZoneThreshold(4487958000, offsets);
      thresholds.Add(threshold);
      
      offsets = new List<ITimeZoneOffset>();
      // From 4487958000 to 4487961600 wall times repeat, so both offsets are given, the pre-change
      // 5 hours first.
      offsets.Add(new TimeZoneOffset(18000, "MUST-5"));
      offsets.Add(new TimeZoneOffset(14400, "MUT-4"));
      threshold = new TimeZoneThreshold(4487961600, offsets);
      thresholds.Add(threshold);
      
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(14400, "MUT-4"));
      threshold = new TimeZoneThreshold(5295898800, offsets);
      thresholds.Add(threshold);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(18000, "MUST-5"));
      threshold = new TimeZoneThreshold(5309197200, offsets);
      thresholds.Add(threshold);
      
      offsets = new List<ITimeZoneOffset>();
      // Same as above for the second repeated hour, from 5309197200 to 5309200800.
      offsets.Add(new TimeZoneOffset(18000, "MUST-5"));
      offsets.Add(new TimeZoneOffset(14400, "MUT-4"));
      threshold = new TimeZoneThreshold(5309200800, offsets);
      thresholds.Add(threshold);
      
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(14400, "MUT-4"));
      // 6216825600 is 6216811200 + 14400, the last UTC threshold moved onto the wall clock.
      threshold = new TimeZoneThreshold(6216825600, offsets);
      thresholds.Add(threshold);
      
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

    /// <summary>
    /// Built from this provider on first access and cached, guarded like the threshold lists.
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
