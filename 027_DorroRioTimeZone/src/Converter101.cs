using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DorroRio;

namespace DorroRio.TimeZone
{
  [SuppressMessage("Microsoft.Maintainability", "CA1502",
    Justification = "We're just using high cyclomatic complexity for consistency.")]
  internal sealed class Converter101 :
    ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    #region Private Fields

    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds = null;
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds = null;
    private TimeZoneThresholdInfo _infoObj = null;
    private readonly object _lockUtcObj = new object();
    private readonly object _lockLocalObj = new object();
    private readonly object _lockInfoObj = new object();

    #endregion

    #region Public Properties

    /// <summary>
    /// The ID that identifies this time zone in the database or the conversion factors to and from local time in
    /// this time zone.
    /// </summary>
    public string TimeZoneId
    {
      get { return "101"; }
    }

    /// <summary>
    /// The name of this time zone (for example, Asia/Aden)
    /// </summary>
    public string TimeZoneName
    {
      get { return "Asia/Aden"; }
    }

    #endregion


    #region Public Methods

    /// <summary>
    /// Converts a time from UTC to the UTC 3 time zone.
    /// </summary>
    /// <param name="utc">Time to convert in UTC</param>
    /// <returns>The equivalent time in the UTC 3 time zone</returns>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      long instant = utc.Ticks;

      // The boundary is the UTC instant of the only offset change. Earlier instants use the LMT
      // offset of 11212 seconds (3h 6m 52s, which is 112120000000 ticks). Later ones use a flat
      // 10800 seconds.
      if (instant < 614159599880000000L)
      {
        // LMT
        return new DateTime(instant + 112120000000, DateTimeKind.Unspecified);
      }
      // AST-3
      return new DateTime(instant + 108000000000, DateTimeKind.Unspecified);
    }

    /// <summary>
    /// Converts a time from the UTC 3 time zone to UTC.
    /// </summary>
    /// <param name="local">Time to convert in the UTC 3 time zone</param>
    /// <returns>The equivalent time in UTC</returns>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      // This local boundary is the UTC boundary plus the new 10800-second offset.
      // 614159599880000000 + 108000000000 = 614159707880000000, so a local time exactly at the
      // change maps back to the UTC boundary.
      long instant = local.Ticks;

      // Local times between this boundary and the same boundary minus the old LMT offset are read
      // with the LMT offset. The two offsets differ by 412 seconds.
      if (instant < 614159707880000000L)
      {
        // LMT
        return new DateTime(Math.Max(instant - 112120000000, 0L), DateTimeKind.Utc);
      }
      // AST-3
      return new DateTime(instant - 108000000000, DateTimeKind.Utc);
    }

    /// <summary>
    /// Gets the next DST offset change instant for this time zone starting from <paramref name="current"/>.
    /// </summary>
    /// <param name="current"><paramref name="current"/> The starting instant</param>
    /// <returns><paramref name="current"/> The next DST offset change instant</returns>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      // Any kind other than Utc, including Unspecified, is treated as local time in this zone and
      // converted first. The comparison below is only valid against UTC ticks.
      if (current.Kind != DateTimeKind.Utc)
        current = ((ITimeConverter)this).LocalToUtc(current);

      long instant = current.Ticks;
      // The LMT to AST-3 change is the only transition in this zone. Instants before it report
      // that change, and all others get the fixed UTC value returned below.
      if (instant < 614159599880000000L)
      {
        // LMT to AST-3
        return new DateTime(614159599880000000L, DateTimeKind.Utc);
      }
      // AST-3
      return new DateTime(642815028000000000L, DateTimeKind.Utc);
    }

    /// <summary>
    /// Gets the list of time zone thresholds for UTC time stamps, these represent the DST offset changes in the
    /// international prime meridian zone.
    /// </summary>
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      // This is double-checked locking. The unlocked test skips the lock once the list exists, and
      // the second test inside the lock stops two threads from both building it.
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

    [SuppressMessage("Microsoft.Maintainability", "CA1502",
        Justification = "We're just using high cyclomatic complexity for consistency.")]
    private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      List<ITimeZoneThreshold> coll = new List<ITimeZoneThreshold>();
      List<ITimeZoneOffset> offsets = null;

      offsets = new List<ITimeZoneOffset>();
      // The offset is in seconds and matches the 11212-second LMT tick offset used by UtcToLocal.
      offsets.Add(new TimeZoneOffset(11212, "LMT"));
      // Threshold values here are in seconds on their own scale, not DateTime ticks. The matching
      // local thresholds are exactly 10800 seconds later.
      ITimeZoneThreshold th = new TimeZoneThreshold(3351271988L, offsets);
      coll.Add(th);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "AST-3"));
      th = new TimeZoneThreshold(6216814800L, offsets);
      coll.Add(th);

      // The list is wrapped read-only because one instance is cached and shared by every caller.
      return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(coll);
    }

    /// <summary>
    /// Gets the list of time zone thresholds for local time stamps in this zone <see
    /// cref="DorroRio.TimeZone.Converter101.TimeZoneId"/>, these represent the DST offset changes in this zone.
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

    [SuppressMessage("Microsoft.Maintainability", "CA1502",
        Justification = "We're just using high cyclomatic complexity for consistency.")]
    private static System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      List<ITimeZoneThreshold> coll = new List<ITimeZoneThreshold>();
      List<ITimeZoneOffset> offsets = null;

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(11212, "LMT"));
      // This equals the UTC threshold 3351271988 plus 10800, the AST-3 offset. It keeps the local
      // list aligned with the UTC list entry for entry.
      ITimeZoneThreshold th = new TimeZoneThreshold(3351282788L, offsets);
      coll.Add(th);

      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(10800, "AST-3"));
      th = new TimeZoneThreshold(6216825600L, offsets);
      coll.Add(th);

      return new System.Collections.ObjectModel.ReadOnlyCollection<ITimeZoneThreshold>(coll);
    }

    /// <summary>
    /// Gets an object containing the list of time zone thresholds for UTC time stamps and local time stamps in this
    /// zone <see cref="DorroRio.TimeZone.Converter101.TimeZoneId"/>.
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
              // TimeZoneThresholdInfo receives this provider. The same lock-and-recheck pattern
              // keeps a single shared instance.
              _infoObj = new TimeZoneThresholdInfo(this);
            }
          }
        }

        return _infoObj;
      }
    }

    #endregion
  }
}
