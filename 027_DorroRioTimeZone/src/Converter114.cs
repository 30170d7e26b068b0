/*
 * Converts instants between UTC and one zone's local wall time by comparing DateTime.Ticks against
 * fixed, ascending boundaries; each range adds or subtracts one constant offset (10,000,000 ticks
 * per second, so 216000000000 ticks is 21600 s, six hours). UtcToLocal, LocalToUtc and
 * GetNextDSTChange each hold their own copy of the boundaries, and GetNextDSTChange goes through
 * LocalToUtc for non-UTC input. The same history is also exposed as two threshold lists, one keyed
 * by UTC seconds and one by local seconds, built lazily and cached per instance under separate
 * locks. The threshold lists and the if-chains have to be kept in step by hand whenever the data
 * changes.
 */
namespace DorroRio.TimeZone {
  internal sealed class Converter114 : ITimeConverter, ITimeZoneThresholdInfoProvider {
    /// <summary>
    /// Ignores the input's Kind and reads raw ticks, so a Local or Unspecified value is treated as
    /// UTC; the first range whose bound exceeds the ticks picks the offset, and the result is
    /// marked Unspecified. Example: 612500000000000000 is at or above 612440140000000000 and below
    /// 612635382000000000, so 234000000000 ticks (6 h 30 m) are added, giving 612734000000000000.
    /// </summary>
    System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc) {
      long ticks = utc.Ticks;
      // Bounds are exclusive, so a value exactly on a boundary already takes the next range's
      // offset.
      if (ticks < 596110535000000000L) {
        return new System.DateTime(ticks + 217000000000L, System.DateTimeKind.Unspecified);
      }
      if (ticks < 612440140000000000L) {
        return new System.DateTime(ticks + 212000000000L, System.DateTimeKind.Unspecified);
      }
      if (ticks < 612635382000000000L) {
        return new System.DateTime(ticks + 234000000000L, System.DateTimeKind.Unspecified);
      }
      if (ticks < 612729594000000000L) {
        return new System.DateTime(ticks + 198000000000L, System.DateTimeKind.Unspecified);
      }
      if (ticks < 615594582000000000L) {
        return new System.DateTime(ticks + 234000000000L, System.DateTimeKind.Unspecified);
      }
      if (ticks < 621743688000000000L) {
        return new System.DateTime(ticks + 216000000000L, System.DateTimeKind.Unspecified);
      }
      // This range and the next add the same six hours as the one before, so conversion does not
      // change across these two boundaries.
      if (ticks < 633663432000000000L) {
        return new System.DateTime(ticks + 216000000000L, System.DateTimeKind.Unspecified);
      }
      if (ticks < 633810276000000000L) {
        return new System.DateTime(ticks + 216000000000L, System.DateTimeKind.Unspecified);
      }
      // This is the only seven-hour range (252000000000 ticks).
      if (ticks < 633978756000000000L) {
        return new System.DateTime(ticks + 252000000000L, System.DateTimeKind.Unspecified);
      }
      // This range has no upper bound. A sum above DateTime.MaxValue.Ticks makes the DateTime
      // constructor throw ArgumentOutOfRangeException.
      return new System.DateTime(ticks + 216000000000L, System.DateTimeKind.Unspecified);
    }
    /// <summary>
    /// Each bound is a UTC boundary shifted by the offset in force after that change. Where clocks
    /// went back, an extra range covers the repeated hour and uses the earlier offset. Example:
    /// local 612635590000000000 falls in the range from 612635580000000000 to 612635616000000000;
    /// subtracting 234000000000 gives 612635356000000000, which is before the UTC change at
    /// 612635382000000000, so the earlier of the two readings is picked.
    /// </summary>
    System.DateTime ITimeConverter.LocalToUtc(System.DateTime local) {
      long ticks = local.Ticks;
      // Splitting at this bound means later values need at most three comparisons.
      if (ticks < 633810528000000000L) {
        if (ticks < 596110747000000000L) {
          // Math.Max keeps the result at tick 0 or above, because DateTime rejects negative ticks;
          // any local value below 217000000000 ticks maps to DateTime.MinValue.
          return new System.DateTime(System.Math.Max(ticks - 217000000000L, 0L), System.DateTimeKind.Utc);
        }
        if (ticks < 612440374000000000L) {
          return new System.DateTime(ticks - 212000000000L, System.DateTimeKind.Utc);
        }
        if (ticks < 612635580000000000L) {
          return new System.DateTime(ticks - 234000000000L, System.DateTimeKind.Utc);
        }
        // This is the repeated hour after clocks went back from 6 h 30 m to 5 h 30 m, and it keeps
        // the 6 h 30 m offset.
        if (ticks < 612635616000000000L) {
          return new System.DateTime(ticks - 234000000000L, System.DateTimeKind.Utc);
        }
        // Local times from 612729792000000000 up to this bound were skipped when clocks moved
        // forward, and they still get 5 h 30 m. For example, 612729810000000000 becomes
        // 612729612000000000, which UtcToLocal turns into 612729846000000000, not back into the
        // input.
        if (ticks < 612729828000000000L) {
          return new System.DateTime(ticks - 198000000000L, System.DateTimeKind.Utc);
        }
        if (ticks < 615594798000000000L) {
          return new System.DateTime(ticks - 234000000000L, System.DateTimeKind.Utc);
        }
        // This is the repeated hour after the move from 6 h 30 m to 6 h, again resolved with the
        // earlier offset.
        if (ticks < 615594816000000000L) {
          return new System.DateTime(ticks - 234000000000L, System.DateTimeKind.Utc);
        }
        // This branch and the fallback below both subtract six hours, because the offset does not
        // change at this bound.
        if (ticks < 621743904000000000L) {
          return new System.DateTime(ticks - 216000000000L, System.DateTimeKind.Utc);
        }
        return new System.DateTime(ticks - 216000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 633978972000000000L) {
        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Utc);
      }
      // This is the repeated hour after clocks went back from seven to six hours, and it keeps
      // seven hours.
      if (ticks < 633979008000000000L) {
        return new System.DateTime(ticks - 252000000000L, System.DateTimeKind.Utc);
      }
      return new System.DateTime(ticks - 216000000000L, System.DateTimeKind.Utc);
    }
    System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current) {
      // Any Kind other than Utc, including the Unspecified values that UtcToLocal returns, is read
      // as this zone's local time, so repeated and skipped local times follow LocalToUtc's
      // choices.
      if (current.Kind != System.DateTimeKind.Utc) {
        current = ((ITimeConverter)this).LocalToUtc(current);
      }
      // Returns the first boundary strictly after the instant, marked Utc. Boundaries where the
      // offset stays at six hours are not in this chain, so any input from 615594582000000000 up
      // to 633810276000000000 gets 633810276000000000.
      long ticks = current.Ticks;
      if (ticks < 596110535000000000L) {
        return new System.DateTime(596110535000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 612440140000000000L) {
        return new System.DateTime(612440140000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 612635382000000000L) {
        return new System.DateTime(612635382000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 612729594000000000L) {
        return new System.DateTime(612729594000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 615594582000000000L) {
        return new System.DateTime(615594582000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 633810276000000000L) {
        return new System.DateTime(633810276000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 633978756000000000L) {
        return new System.DateTime(633978756000000000L, System.DateTimeKind.Utc);
      }
      // Every input at or after 633978756000000000 gets this one instant, even when the input is
      // already later than it.
      return new System.DateTime(642814920000000000L, System.DateTimeKind.Utc);
    }
    private readonly object _lockUtcObj = new object();
    /// <summary>
    /// This field caches the UTC list; each instance builds it at most once.
    /// </summary>
    private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
    System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
      // The unlocked test skips the lock once the cache is set, and the test inside the lock stops
      // a thread that was waiting from building the list a second time.
      if (this._utcThresholds == null) {
        lock (this._lockUtcObj) {
          if (this._utcThresholds == null) {
            this._utcThresholds = InitializeUtcThresholds();
          }
        }
      }
      return this._utcThresholds;
    }
    /// <summary>
    /// Each threshold pairs a UTC instant in seconds with the offset in force up to that instant,
    /// in ascending order. Seconds map to the converter's ticks as (seconds + 58064688000) ×
    /// 10,000,000, so 1546365500 matches 596110535000000000, and the offset × 10,000,000 is what
    /// UtcToLocal adds in that range.
    /// </summary>
    private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeUtcThresholds() {
      System.Collections.Generic.List<DorroRio.ITimeZoneThreshold> list = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
      System.Collections.Generic.List<DorroRio.ITimeZoneOffset> list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21700, "LMT"));
      DorroRio.ITimeZoneThreshold item = new DorroRio.TimeZone.TimeZoneThreshold(1546365500L, list2);
      list.Add(item);
      // A new list2 is created for each threshold rather than cleared, so every threshold keeps
      // its own offsets.
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21200, "HMT"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3179326000L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "BURT-6H"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3198850200L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3208271400L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "BURT-6H"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3494770200L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "DACT-6"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(4109680800L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "BDT-6"));
      // From the previous entry through the next one, the offset before and after each threshold
      // stays at 21600 s, matching the UtcToLocal ranges that keep six hours.
      item = new DorroRio.TimeZone.TimeZoneThreshold(5301655200L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "BDT-6"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(5316339600L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(25200, "BDST-7"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(5333187600L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "BDT-6"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(6216804000L, list2);
      list.Add(item);
      return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(list);
    }
    private readonly object _lockLocalObj = new object();
    private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _localThresholds;
    System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
      if (this._localThresholds == null) {
        lock (this._lockLocalObj) {
          if (this._localThresholds == null) {
            this._localThresholds = InitializeLocalThresholds();
          }
        }
      }
      return this._localThresholds;
    }
    /// <summary>
    /// This is the same history keyed by local seconds. Each bound is the UTC threshold plus the
    /// offset after it, for example 1546365500 + 21200 = 1546386700. An entry carrying two offsets,
    /// old one first, covers local times that occur twice.
    /// </summary>
    private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeLocalThresholds() {
      System.Collections.Generic.List<DorroRio.ITimeZoneThreshold> list = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
      System.Collections.Generic.List<DorroRio.ITimeZoneOffset> list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21700, "LMT"));
      DorroRio.ITimeZoneThreshold item = new DorroRio.TimeZone.TimeZoneThreshold(1546386700L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21200, "HMT"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3179349400L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "BURT-6H"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3198870000L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "BURT-6H"));
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
      // This bound is 3198850200 + 23400: the repeated hour runs from 3198870000 up to here.
      item = new DorroRio.TimeZone.TimeZoneThreshold(3198873600L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(19800, "IST-5H"));
      // The forward change at 3208271400 UTC skips local times 3208291200 to 3208294800, and those
      // times get no entry of their own.
      item = new DorroRio.TimeZone.TimeZoneThreshold(3208294800L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "BURT-6H"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3494791800L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(23400, "BURT-6H"));
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "DACT-6"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3494793600L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "DACT-6"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(4109702400L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "BDT-6"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(5301676800L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "BDT-6"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(5316364800L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(25200, "BDST-7"));
      // This entry ends at 5333187600 + 21600, where the repeated hour starts; the next entry
      // closes that hour at 5333187600 + 25200.
      item = new DorroRio.TimeZone.TimeZoneThreshold(5333209200L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(25200, "BDST-7"));
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "BDT-6"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(5333212800L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(21600, "BDT-6"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(6216825600L, list2);
      list.Add(item);
      return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(list);
    }
    private readonly object _lockInfoObj = new object();
    private DorroRio.TimeZone.TimeZoneThresholdInfo _infoObj;
    /// <summary>
    /// The info object is built on first read with this provider passed in, then reused. It uses
    /// the same double-checked locking as the lists, but with its own lock object.
    /// </summary>
    DorroRio.TimeZone.TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
      get {
        if (this._infoObj == null) {
          lock (this._lockInfoObj) {
            if (this._infoObj == null) {
              this._infoObj = new DorroRio.TimeZone.TimeZoneThresholdInfo(this);
            }
          }
        }
        return this._infoObj;
      }
    }
    public string TimeZoneId {
      get {
        return "114";
      }
    }
    public string TimeZoneName {
      get {
        return "Asia/Dhaka";
      }
    }
  }
}
