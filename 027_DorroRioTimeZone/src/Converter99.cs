/*
 * Converts between UTC and this zone's local wall time using hard-coded tick cut-offs, and exposes
 * the same transitions as threshold tables for serialization. UtcToLocal and LocalToUtc each walk
 * an ascending chain of DateTime tick limits and subtract or add a fixed offset. GetNextDSTChange
 * converts non-UTC input with LocalToUtc and then walks the UTC cut-offs. The threshold lists give
 * the same boundaries in seconds, and each entry names the offset in force before its instant. The
 * two lists, and the TimeZoneThresholdInfo built from them, are each created once per instance on
 * first use under separate locks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using DorroRio.Attributes;
using DorroRio.Attributes.TypingsGeneration;

namespace DorroRio.TimeZone
{
  /// <summary>
  /// ConverterCache finds this class by appending its number to "DorroRio.TimeZone.Converter" and
  /// creates it with Activator.CreateInstance, so the class name and the parameterless constructor
  /// must stay as they are.
  /// </summary>
  internal sealed class Converter99 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    /// <summary>
    /// "99" matches the class-name suffix, which is the form of id that
    /// ConverterCache.GetConverterById parses and loads.
    /// </summary>
    public string TimeZoneId
    {
      get
      {
        return "99";
      }
    }
    public string TimeZoneName
    {
      get
      {
        return "America/Tegucigalpa";
      }
    }

    #region ITimeConverter region

    /// <summary>
    /// Finds the first cut-off that the UTC ticks fall below and subtracts that period's offset.
    /// Ticks are 100 ns, so 209320_000000 is 20932 s (5 h 48 min 52 s), 216000_000000 is 6 h and
    /// 180000_000000 is 5 h. The second and third branches both subtract 6 h, matching two
    /// consecutive CST thresholds. Math.Max stops the first branch from producing negative ticks,
    /// which DateTime rejects, for inputs near DateTime.MinValue. The input's Kind is not checked.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {            long longUtc = utc.Ticks;          if (longUtc < 605970929320000000) return new DateTime(Math.Max(longUtc - 209320_000000L, 0L), DateTimeKind.Unspecified);          if (longUtc < 626720760000000000) return new DateTime(longUtc - 216000_000000L, DateTimeKind.Unspecified);          if (longUtc < 626826168000000000) return new DateTime(longUtc - 216000_000000L, DateTimeKind.Unspecified);          if (longUtc < 626953140000000000) return new DateTime(longUtc - 180000_000000L, DateTimeKind.Unspecified);          if (longUtc < 627140664000000000) return new DateTime(longUtc - 216000_000000L, DateTimeKind.Unspecified);          if (longUtc < 627267636000000000) return new DateTime(longUtc - 180000_000000L, DateTimeKind.Unspecified);          if (longUtc < 632825784000000000) return new DateTime(longUtc - 216000_000000L, DateTimeKind.Unspecified);          if (longUtc < 632905236000000000) return new DateTime(longUtc - 180000_000000L, DateTimeKind.Unspecified);              return new DateTime(longUtc - 216000_000000L, DateTimeKind.Unspecified); 
    }

    /// <summary>
    /// Adds the offset of the period that the local ticks fall in. The outer test splits the chain
    /// so that later times need only two comparisons. Example: at UTC 626826168000000000 the offset
    /// moves from 6 h to 5 h, so local 626825952000000000 to 626825988000000000 never occurs; it
    /// takes the +6 h branch. When the offset moves back, local 626952924000000000 to
    /// 626952960000000000 occurs twice, and the extra +5 h branch picks the earlier CDT reading.
    /// The else block handles the last repeated hour the same way.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {            long longLocal = local.Ticks;          if (longLocal < 632905020000000000) {          if (longLocal < 605970713320000000) return new DateTime(longLocal + 209320_000000L, DateTimeKind.Utc);          if (longLocal < 626720544000000000) return new DateTime(longLocal + 216000_000000L, DateTimeKind.Utc);          if (longLocal < 626825988000000000) return new DateTime(longLocal + 216000_000000L, DateTimeKind.Utc);          if (longLocal < 626952924000000000) return new DateTime(longLocal + 180000_000000L, DateTimeKind.Utc);          if (longLocal < 626952960000000000) return new DateTime(longLocal + 180000_000000L, DateTimeKind.Utc);          if (longLocal < 627140484000000000) return new DateTime(longLocal + 216000_000000L, DateTimeKind.Utc);          if (longLocal < 627267420000000000) return new DateTime(longLocal + 180000_000000L, DateTimeKind.Utc);          if (longLocal < 627267456000000000) return new DateTime(longLocal + 180000_000000L, DateTimeKind.Utc);          if (longLocal < 632825604000000000) return new DateTime(longLocal + 216000_000000L, DateTimeKind.Utc);              return new DateTime(longLocal + 180000_000000L, DateTimeKind.Utc); } else {          if (longLocal < 632905056000000000) return new DateTime(longLocal + 180000_000000L, DateTimeKind.Utc);              return new DateTime(longLocal + 216000_000000L, DateTimeKind.Utc); } 
    }


    /// <summary>
    /// Returns the next listed UTC cut-off where the offset actually changes, so it skips the
    /// CST-to-CST cut-off at 626720760000000000 that UtcToLocal uses. Any Kind other than Utc,
    /// including Local, is read as this zone's wall time and converted first.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      if (current.Kind != DateTimeKind.Utc) current = ((ITimeConverter)this).LocalToUtc(current);
      long longUtc = current.Ticks;
      if (longUtc < 605970929320000000) return new DateTime(605970929320000000, DateTimeKind.Utc);
      if (longUtc < 626826168000000000) return new DateTime(626826168000000000, DateTimeKind.Utc);
      if (longUtc < 626953140000000000) return new DateTime(626953140000000000, DateTimeKind.Utc);
      if (longUtc < 627140664000000000) return new DateTime(627140664000000000, DateTimeKind.Utc);
      if (longUtc < 627267636000000000) return new DateTime(627267636000000000, DateTimeKind.Utc);
      if (longUtc < 632825784000000000) return new DateTime(632825784000000000, DateTimeKind.Utc);
      if (longUtc < 632905236000000000) return new DateTime(632905236000000000, DateTimeKind.Utc);     
      // Every input at or past 632905236000000000 gets this value. It lies 991011600 s after the
      // previous cut-off, which is the same gap as between the last two UTC thresholds.
      return new DateTime(642815352000000000, DateTimeKind.Utc);
    }

    #endregion

    #region ITimeZoneThresholdInfoProvider region

    readonly object _lockUtcObj = new object();
    IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
    /// <summary>
    /// The unlocked null test skips the lock once the list exists. The second test inside the lock
    /// stops two threads that both saw null from building the list twice.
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
    /// Builds nine UTC thresholds in ascending order, each with the single offset in force up to
    /// that instant. The instants, in seconds, track the UtcToLocal cut-offs: 4607388000 −
    /// 2532404932 = 2074983068 s, which equals the tick gap between its first two cut-offs divided
    /// by 10,000,000.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      List<ITimeZoneThreshold> utcThresholds = new List<ITimeZoneThreshold>();
      List<ITimeZoneOffset> utcOffsets;
      ITimeZoneThreshold utcThreshold;

      utcOffsets = new List<ITimeZoneOffset>();
      // −20932 s is the 5 h 48 min 52 s that UtcToLocal's first branch subtracts.
      utcOffsets.Add(new TimeZoneOffset(-20932, "LMT"));
      utcThreshold = new TimeZoneThreshold(2532404932, utcOffsets);
      utcThresholds.Add(utcThreshold);
      utcOffsets = new List<ITimeZoneOffset>();
      utcOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      utcThreshold = new TimeZoneThreshold(4607388000, utcOffsets);
      utcThresholds.Add(utcThreshold);
      utcOffsets = new List<ITimeZoneOffset>();
      utcOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      utcThreshold = new TimeZoneThreshold(4617928800, utcOffsets);
      utcThresholds.Add(utcThreshold);
      utcOffsets = new List<ITimeZoneOffset>();
      utcOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
      utcThreshold = new TimeZoneThreshold(4630626000, utcOffsets);
      utcThresholds.Add(utcThreshold);
      utcOffsets = new List<ITimeZoneOffset>();
      utcOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      utcThreshold = new TimeZoneThreshold(4649378400, utcOffsets);
      utcThresholds.Add(utcThreshold);
      utcOffsets = new List<ITimeZoneOffset>();
      utcOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
      utcThreshold = new TimeZoneThreshold(4662075600, utcOffsets);
      utcThresholds.Add(utcThreshold);
      utcOffsets = new List<ITimeZoneOffset>();
      utcOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      utcThreshold = new TimeZoneThreshold(5217890400, utcOffsets);
      utcThresholds.Add(utcThreshold);
      utcOffsets = new List<ITimeZoneOffset>();
      utcOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
      utcThreshold = new TimeZoneThreshold(5225835600, utcOffsets);
      utcThresholds.Add(utcThreshold);
      utcOffsets = new List<ITimeZoneOffset>();
      utcOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      utcThreshold = new TimeZoneThreshold(6216847200, utcOffsets);
      utcThresholds.Add(utcThreshold);
      return new ReadOnlyCollection<ITimeZoneThreshold>(utcThresholds);
    }

    readonly object _lockLocalObj = new object();
    IReadOnlyList<ITimeZoneThreshold> _localThresholds;
    /// <summary>
    /// Uses the same double-checked creation as GetUtcThresholds, but with its own lock, so
    /// building one list never waits on the other.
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
    /// Builds twelve local thresholds in ascending order. Each local instant is its UTC counterpart
    /// plus the offset that starts there, for example 4607388000 − 21600 = 4607366400. Where CDT
    /// returns to CST, a CDT entry ends the unambiguous span, and an entry 3600 s later lists both
    /// offsets for the hour that repeats.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      List<ITimeZoneThreshold> localThresholds = new List<ITimeZoneThreshold>();
      List<ITimeZoneOffset> localOffsets;
      ITimeZoneThreshold localThreshold;

      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-20932, "LMT"));
      localThreshold = new TimeZoneThreshold(2532383332, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      localThreshold = new TimeZoneThreshold(4607366400, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      localThreshold = new TimeZoneThreshold(4617910800, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
      localThreshold = new TimeZoneThreshold(4630604400, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      // CDT is listed first for the repeated hour, and LocalToUtc also resolves that hour to CDT.
      localOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
      localOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      localThreshold = new TimeZoneThreshold(4630608000, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      localThreshold = new TimeZoneThreshold(4649360400, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
      localThreshold = new TimeZoneThreshold(4662054000, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
      localOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      localThreshold = new TimeZoneThreshold(4662057600, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      localThreshold = new TimeZoneThreshold(5217872400, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
      localThreshold = new TimeZoneThreshold(5225814000, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-18000, "CDT"));
      localOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      localThreshold = new TimeZoneThreshold(5225817600, localOffsets);
      localThresholds.Add(localThreshold);
      localOffsets = new List<ITimeZoneOffset>();
      localOffsets.Add(new TimeZoneOffset(-21600, "CST"));
      localThreshold = new TimeZoneThreshold(6216825600, localOffsets);
      localThresholds.Add(localThreshold);
      return new ReadOnlyCollection<ITimeZoneThreshold>(localThresholds);
    }
    readonly object _lockInfoObj = new object();
    TimeZoneThresholdInfo _infoObj;
    /// <summary>
    /// The TimeZoneThresholdInfo constructor calls GetUtcThresholds and GetLocalThresholds, so the
    /// first read here also creates both lists, taking their locks while this lock is held.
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
    
    #endregion
  }
}
