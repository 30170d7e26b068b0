/*
 * Converts DateTime values between UTC and the zone named America/Santo_Domingo using hard-coded
 * tick boundaries, and also exposes the same transitions as cached threshold lists. UtcToLocal and
 * LocalToUtc compare the input's ticks against ascending boundaries and apply the fixed offset of
 * the first range that matches. GetNextDSTChange calls LocalToUtc for non-UTC input and then
 * searches the UTC boundaries. The UTC and local threshold lists, and the ThresholdInfo object,
 * are each built on first request and kept on the instance, each behind its own lock.
 */
using DorroRio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone
{
  /// <summary>
  /// Represents a time zone
  /// </summary>
  internal sealed class Converter98 : ITimeConverter, ITimeZoneThresholdInfoProvider
  {
    public string TimeZoneId => "98";
    public string TimeZoneName => "America/Santo_Domingo";

    /// <summary>
    /// Searches in two levels: the first test splits the boundaries at 621933300000000000 ticks,
    /// then each half checks ascending boundaries and subtracts the offset of the first one the
    /// input is below. Each offset divided by 10,000,000 ticks per second gives the seconds used in
    /// the threshold lists; 180000000000 ticks is 18000 seconds, the EST entry's -18000. The
    /// input's Kind is never checked, so any value is read as UTC, and the result is always
    /// Unspecified.
    /// </summary>
    DateTime ITimeConverter.UtcToLocal(DateTime utc)
    {
      long utcTicks = utc.Ticks;
      if (utcTicks < 621933300000000000L)
      {
        if (utcTicks < 596110919760000000L)
        {
          // Ticks before the first boundary use 16776 seconds (167760000000 ticks), the LMT
          // offset. Math.Max clamps at zero, so an input closer than that to DateTime.MinValue
          // yields MinValue instead of a negative tick count, which the DateTime constructor would
          // reject.
          return new DateTime(Math.Max(utcTicks - 167760000000L, 0L), DateTimeKind.Unspecified);
        }
        if (utcTicks < 609758232000000000L)
        {
          return new DateTime(utcTicks - 168000000000L, DateTimeKind.Unspecified);
        }
        // This branch and the next both subtract five hours. The boundary between them matches the
        // two consecutive EST entries in the UTC threshold list, and GetNextDSTChange does not
        // report it.
        if (utcTicks < 620093844000000000L)
        {
          return new DateTime(utcTicks - 180000000000L, DateTimeKind.Unspecified);
        }
        if (utcTicks < 620354772000000000L)
        {
          return new DateTime(utcTicks - 180000000000L, DateTimeKind.Unspecified);
        }
        if (utcTicks < 620459280000000000L)
        {
          // Four hours (144000000000 ticks), the EDT offset. For example, UTC 620400000000000000
          // falls here and yields local 620399856000000000.
          return new DateTime(utcTicks - 144000000000L, DateTimeKind.Unspecified);
        }
        if (utcTicks < 621298260000000000L)
        {
          return new DateTime(utcTicks - 180000000000L, DateTimeKind.Unspecified);
        }
        if (utcTicks < 621400194000000000L)
        {
          // Four and a half hours (162000000000 ticks, 16200 seconds), the offset paired with the
          // EHDT4H entries.
          return new DateTime(utcTicks - 162000000000L, DateTimeKind.Unspecified);
        }
        if (utcTicks < 621612756000000000L)
        {
          return new DateTime(utcTicks - 180000000000L, DateTimeKind.Unspecified);
        }
        if (utcTicks < 621687906000000000L)
        {
          return new DateTime(utcTicks - 162000000000L, DateTimeKind.Unspecified);
        }
        // Covers UTC ticks from 621687906000000000 up to the outer split at 621933300000000000.
        return new DateTime(utcTicks - 180000000000L, DateTimeKind.Unspecified);
      }
      if (utcTicks < 622004130000000000L)
      {
        return new DateTime(utcTicks - 162000000000L, DateTimeKind.Unspecified);
      }
      if (utcTicks < 622247796000000000L)
      {
        return new DateTime(utcTicks - 180000000000L, DateTimeKind.Unspecified);
      }
      if (utcTicks < 622320354000000000L)
      {
        return new DateTime(utcTicks - 162000000000L, DateTimeKind.Unspecified);
      }
      if (utcTicks < 622562292000000000L)
      {
        return new DateTime(utcTicks - 180000000000L, DateTimeKind.Unspecified);
      }
      if (utcTicks < 622635714000000000L)
      {
        return new DateTime(utcTicks - 162000000000L, DateTimeKind.Unspecified);
      }
      if (utcTicks < 622876788000000000L)
      {
        return new DateTime(utcTicks - 180000000000L, DateTimeKind.Unspecified);
      }
      if (utcTicks < 631083960000000000L)
      {
        return new DateTime(utcTicks - 144000000000L, DateTimeKind.Unspecified);
      }
      // Five-hour window from 631083960000000000 to 631114200000000000 ticks, which is 3,024,000
      // seconds, or 35 days.
      if (utcTicks < 631114200000000000L)
      {
        return new DateTime(utcTicks - 180000000000L, DateTimeKind.Unspecified);
      }
      // Every instant from 631114200000000000 ticks onward gets four hours, with no upper
      // boundary.
      return new DateTime(utcTicks - 144000000000L, DateTimeKind.Unspecified);
    }

    /// <summary>
    /// Inverse of UtcToLocal. Each boundary is a UTC boundary minus an offset, and the matching
    /// offset is added rather than subtracted. The result's Kind is always Utc, whatever the
    /// input's Kind.
    /// </summary>
    DateTime ITimeConverter.LocalToUtc(DateTime local)
    {
      long localTicks = local.Ticks;
      // The outer split for local ticks lies at 621400032000000000, not at the same point as in
      // UtcToLocal.
      if (localTicks < 621400032000000000L)
      {
        if (localTicks < 596110751760000000L)
        {
          return new DateTime(localTicks + 167760000000L, DateTimeKind.Utc);
        }
        if (localTicks < 609758052000000000L)
        {
          return new DateTime(localTicks + 168000000000L, DateTimeKind.Utc);
        }
        // Local ticks from 609758052000000000 to 609758064000000000 occur twice, because the clock
        // went back 1200 seconds when the 16800-second SDMT offset gave way to the five-hour EST
        // offset. This branch and the previous one both add 16800 seconds, so a repeated time
        // resolves to the earlier instant.
        if (localTicks < 609758064000000000L)
        {
          return new DateTime(localTicks + 168000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 620093664000000000L)
        {
          return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
        }
        // Local ticks from 620354592000000000 to 620354628000000000 never occur, because five-hour
        // EST jumps to four-hour EDT, and they take this five-hour branch. For example, local
        // 620354610000000000 becomes UTC 620354790000000000, which UtcToLocal maps back to
        // 620354646000000000, one hour later than the input.
        if (localTicks < 620354628000000000L)
        {
          return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 620459100000000000L)
        {
          return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 620459136000000000L)
        {
          // When EDT ends, one local hour repeats from 620459100000000000 to 620459136000000000.
          // It keeps the four-hour EDT offset, so the earlier of the two instants is returned.
          return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 621298098000000000L)
        {
          return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
        }
        // Local ticks from 621298098000000000 up to the outer split add four and a half hours.
        return new DateTime(localTicks + 162000000000L, DateTimeKind.Utc);
      }
      // Second split: local ticks below 622562130000000000 are handled in this block, and later
      // ones by the flat chain after it.
      if (localTicks < 622562130000000000L)
      {
        if (localTicks < 621612594000000000L)
        {
          return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 621687726000000000L)
        {
          return new DateTime(localTicks + 162000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 621687744000000000L)
        {
          // A 30-minute repeated window (18000000000 ticks), the gap between the 16200-second and
          // 18000-second offsets. It resolves with 16200 seconds, the offset in effect before the
          // change.
          return new DateTime(localTicks + 162000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 621933138000000000L)
        {
          return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 622003950000000000L)
        {
          return new DateTime(localTicks + 162000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 622003968000000000L)
        {
          // Same 30-minute repeated window at the next change back to EST, again resolved with the
          // earlier offset.
          return new DateTime(localTicks + 162000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 622247634000000000L)
        {
          return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 622320174000000000L)
        {
          return new DateTime(localTicks + 162000000000L, DateTimeKind.Utc);
        }
        if (localTicks < 622320192000000000L)
        {
          return new DateTime(localTicks + 162000000000L, DateTimeKind.Utc);
        }
        return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
      }
      if (localTicks < 622635534000000000L)
      {
        return new DateTime(localTicks + 162000000000L, DateTimeKind.Utc);
      }
      if (localTicks < 622635552000000000L)
      {
        // Repeated window at 622635534000000000 to 622635552000000000 ticks, resolved like the
        // ones before it.
        return new DateTime(localTicks + 162000000000L, DateTimeKind.Utc);
      }
      if (localTicks < 622876644000000000L)
      {
        return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
      }
      if (localTicks < 631083780000000000L)
      {
        return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
      }
      if (localTicks < 631083816000000000L)
      {
        // Repeated hour when four hours gives way to five, from 631083780000000000 to
        // 631083816000000000. It resolves with four hours.
        return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
      }
      if (localTicks < 631114056000000000L)
      {
        return new DateTime(localTicks + 180000000000L, DateTimeKind.Utc);
      }
      // Adds four hours without a clamp, so a local value less than four hours before
      // DateTime.MaxValue makes the DateTime constructor throw ArgumentOutOfRangeException.
      return new DateTime(localTicks + 144000000000L, DateTimeKind.Utc);
    }

    /// <summary>
    /// Returns, as a Utc DateTime, the first offset-change boundary strictly after the given
    /// instant. Every test is a strict less-than, so an input exactly on a boundary returns the
    /// following one: UTC 596110919760000000 yields 609758232000000000.
    /// </summary>
    DateTime ITimeConverter.GetNextDSTChange(DateTime current)
    {
      DateTime utcCurrent = current;
      // Both Unspecified and Local values are treated as this zone's local time and passed to
      // LocalToUtc. Here Local does not mean the machine's zone.
      if (current.Kind != DateTimeKind.Utc)
      {
        utcCurrent = ((ITimeConverter)this).LocalToUtc(current);
      }
      long utcCurrentTicks = utcCurrent.Ticks;
      if (utcCurrentTicks < 622004130000000000L)
      {
        if (utcCurrentTicks < 596110919760000000L)
        {
          return new DateTime(596110919760000000L, DateTimeKind.Utc);
        }
        if (utcCurrentTicks < 609758232000000000L)
        {
          return new DateTime(609758232000000000L, DateTimeKind.Utc);
        }
        // The 620093844000000000 boundary used by UtcToLocal is left out here, since the offset is
        // five hours on both sides of it.
        if (utcCurrentTicks < 620354772000000000L)
        {
          return new DateTime(620354772000000000L, DateTimeKind.Utc);
        }
        if (utcCurrentTicks < 620459280000000000L)
        {
          return new DateTime(620459280000000000L, DateTimeKind.Utc);
        }
        if (utcCurrentTicks < 621298260000000000L)
        {
          return new DateTime(621298260000000000L, DateTimeKind.Utc);
        }
        if (utcCurrentTicks < 621400194000000000L)
        {
          return new DateTime(621400194000000000L, DateTimeKind.Utc);
        }
        if (utcCurrentTicks < 621612756000000000L)
        {
          return new DateTime(621612756000000000L, DateTimeKind.Utc);
        }
        if (utcCurrentTicks < 621687906000000000L)
        {
          return new DateTime(621687906000000000L, DateTimeKind.Utc);
        }
        if (utcCurrentTicks < 621933300000000000L)
        {
          return new DateTime(621933300000000000L, DateTimeKind.Utc);
        }
        return new DateTime(622004130000000000L, DateTimeKind.Utc);
      }
      if (utcCurrentTicks < 622247796000000000L)
      {
        return new DateTime(622247796000000000L, DateTimeKind.Utc);
      }
      if (utcCurrentTicks < 622320354000000000L)
      {
        return new DateTime(622320354000000000L, DateTimeKind.Utc);
      }
      if (utcCurrentTicks < 622562292000000000L)
      {
        return new DateTime(622562292000000000L, DateTimeKind.Utc);
      }
      if (utcCurrentTicks < 622635714000000000L)
      {
        return new DateTime(622635714000000000L, DateTimeKind.Utc);
      }
      if (utcCurrentTicks < 622876788000000000L)
      {
        return new DateTime(622876788000000000L, DateTimeKind.Utc);
      }
      if (utcCurrentTicks < 631083960000000000L)
      {
        return new DateTime(631083960000000000L, DateTimeKind.Utc);
      }
      if (utcCurrentTicks < 631114200000000000L)
      {
        return new DateTime(631114200000000000L, DateTimeKind.Utc);
      }
      // For any instant at or after 631114200000000000 ticks, this returns 642815280000000000, the
      // tick value that matches the final UTC threshold entry.
      return new DateTime(642815280000000000L, DateTimeKind.Utc);
    }

    /// <summary>
    /// Guards only the lazy build of _utcThresholds.
    /// </summary>
    private readonly object _lockUtcObj = new object();
    IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds()
    {
      // The unlocked check skips locking once the list exists. The second check inside the lock
      // stops a caller that waited on the lock from building the list again.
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
    /// Builds the ascending UTC threshold list with one offset per entry, given in seconds with an
    /// abbreviation. Each value equals a UtcToLocal tick boundary divided by 10,000,000, minus
    /// 58064688000: 609758232000000000 gives 60975823200 − 58064688000 = 2911135200. An entry's
    /// offset is the one UtcToLocal applies just before that boundary, so LMT (-16776) pairs with
    /// 1546403976 and SDMT (-16800) with 2911135200.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds()
    {
      var thresholds = new List<ITimeZoneThreshold>();
      var offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16776, "LMT"));
      ITimeZoneThreshold threshold = new TimeZoneThreshold(1546403976L, offsets);
      thresholds.Add(threshold);
      // A new offsets list is made for each entry, so no two thresholds are handed the same list
      // instance.
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16800, "SDMT"));
      threshold = new TimeZoneThreshold(2911135200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(3944696400L, offsets);
      thresholds.Add(threshold);
      // A second EST entry right after the first mirrors the five-hour split in UtcToLocal that
      // GetNextDSTChange skips.
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(3970789200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "EDT"));
      threshold = new TimeZoneThreshold(3981240000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4065138000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      threshold = new TimeZoneThreshold(4075331400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4096587600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      threshold = new TimeZoneThreshold(4104102600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4128642000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      threshold = new TimeZoneThreshold(4135725000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4160091600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      threshold = new TimeZoneThreshold(4167347400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4191541200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      threshold = new TimeZoneThreshold(4198883400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4222990800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "AST"));
      threshold = new TimeZoneThreshold(5043708000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(5046732000L, offsets);
      thresholds.Add(threshold);
      // The final entry, AST at 6216840000, matches the 642815280000000000 ticks that
      // GetNextDSTChange returns for late instants. No entry follows it.
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "AST"));
      threshold = new TimeZoneThreshold(6216840000L, offsets);
      thresholds.Add(threshold);
      // Wrapped in a ReadOnlyCollection, so callers holding the cached list cannot add or remove
      // entries through it.
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

    /// <summary>
    /// Null until GetUtcThresholds first runs; after that it holds the shared read-only list.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;

    /// <summary>
    /// A separate lock from _lockUtcObj, so building the local list never waits on the UTC one.
    /// </summary>
    private readonly object _lockLocalObj = new object();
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
    /// Builds the local-time counterpart, in which each UTC threshold appears shifted by an offset.
    /// Where the clock is set back, an extra entry lists two offsets, with the earlier one first.
    /// For example, the change at UTC 2911135200 gives 2911117200 (minus 18000), which ends the
    /// SDMT-only span, then 2911118400 (minus 16800), which ends a 1200-second span where each
    /// local time occurs under both SDMT and EST.
    /// </summary>
    private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds()
    {
      var thresholds = new List<ITimeZoneThreshold>();
      var offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16776, "LMT"));
      ITimeZoneThreshold threshold = new TimeZoneThreshold(1546387176L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16800, "SDMT"));
      threshold = new TimeZoneThreshold(2911117200L, offsets);
      thresholds.Add(threshold);
      // Two-offset entry for the repeated span. LocalToUtc resolves those times with SDMT, the
      // offset listed first.
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16800, "SDMT"));
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(2911118400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(3944678400L, offsets);
      thresholds.Add(threshold);
      // There is no two-offset entry for the change to EDT. Local times from 3970771200 to
      // 3970774800 are skipped by the clock and fall inside this EST entry, which matches how
      // LocalToUtc treats them.
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(3970774800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "EDT"));
      threshold = new TimeZoneThreshold(3981222000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "EDT"));
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(3981225600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4065121800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      threshold = new TimeZoneThreshold(4075313400L, offsets);
      thresholds.Add(threshold);
      // The span from 4075313400 to 4075315200 is 1800 seconds, the difference between the
      // 18000-second and 16200-second offsets, so each of these local times occurs twice.
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4075315200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4096571400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      threshold = new TimeZoneThreshold(4104084600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4104086400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4128625800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      threshold = new TimeZoneThreshold(4135707000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4135708800L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4160075400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      threshold = new TimeZoneThreshold(4167329400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4167331200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4191525000L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      threshold = new TimeZoneThreshold(4198865400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-16200, "EHDT4H"));
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4198867200L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(4222976400L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "AST"));
      threshold = new TimeZoneThreshold(5043690000L, offsets);
      thresholds.Add(threshold);
      // Repeated hour from 5043690000 to 5043693600 where AST gives way to EST, with AST listed
      // first.
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "AST"));
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(5043693600L, offsets);
      thresholds.Add(threshold);
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-18000, "EST"));
      threshold = new TimeZoneThreshold(5046717600L, offsets);
      thresholds.Add(threshold);
      // The last local entry is 6216840000 shifted by the AST offset of 14400 seconds.
      offsets = new List<ITimeZoneOffset>();
      offsets.Add(new TimeZoneOffset(-14400, "AST"));
      threshold = new TimeZoneThreshold(6216825600L, offsets);
      thresholds.Add(threshold);
      return new ReadOnlyCollection<ITimeZoneThreshold>(thresholds);
    }

    /// <summary>
    /// Null until GetLocalThresholds first runs; after that it holds the shared read-only list.
    /// </summary>
    private IReadOnlyList<ITimeZoneThreshold> _localThresholds;

    private readonly object _lockInfoObj = new object();
    /// <summary>
    /// Lazily creates one TimeZoneThresholdInfo bound to this converter, using the same
    /// double-checked locking as the threshold lists, and returns the cached object on later calls.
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

    /// <summary>
    /// Null until ThresholdInfo is first read.
    /// </summary>
    private TimeZoneThresholdInfo _infoObj;

  } // Converter98
} // DorroRio.TimeZone
