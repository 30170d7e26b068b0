namespace DorroRio.TimeZone {
  /// <summary>
  /// Holds Dili's offset history. The same rules apply: tick bounds in ascending order, and tables
  /// that must agree with each other and with the threshold lists.
  /// </summary>
  internal sealed class Converter115 : ITimeConverter, ITimeZoneThresholdInfoProvider {
    System.DateTime ITimeConverter.UtcToLocal(System.DateTime utc) {
      long ticks = utc.Ticks;
      // 301400000000 ticks is 30140 s, the LMT offset in the first threshold entry.
      if (ticks < 603051826600000000L) {
        return new System.DateTime(ticks + 301400000000L, System.DateTimeKind.Unspecified);
      }
      if (ticks < 612564444000000000L) {
        return new System.DateTime(ticks + 288000000000L, System.DateTimeKind.Unspecified);
      }
      // The next two branches both add 324000000000, because JST-9 and TLT-9 share one offset but
      // end at different bounds.
      if (ticks < 613695420000000000L) {
        return new System.DateTime(ticks + 324000000000L, System.DateTimeKind.Unspecified);
      }
      if (ticks < 623354940000000000L) {
        return new System.DateTime(ticks + 324000000000L, System.DateTimeKind.Unspecified);
      }
      if (ticks < 631047168000000000L) {
        return new System.DateTime(ticks + 288000000000L, System.DateTimeKind.Unspecified);
      }
      return new System.DateTime(ticks + 324000000000L, System.DateTimeKind.Unspecified);
    }
    System.DateTime ITimeConverter.LocalToUtc(System.DateTime local) {
      long ticks = local.Ticks;
      if (ticks < 603052114600000000L) {
        return new System.DateTime(System.Math.Max(ticks - 301400000000L, 0L), System.DateTimeKind.Utc);
      }
      if (ticks < 612564768000000000L) {
        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 613695744000000000L) {
        return new System.DateTime(ticks - 324000000000L, System.DateTimeKind.Utc);
      }
      // The move back from 32400 s to 28800 s makes local times from 623355228000000000 up to
      // 623355264000000000 repeat. Both branches keep 324000000000, so ambiguous input maps to the
      // earlier instant.
      if (ticks < 623355228000000000L) {
        return new System.DateTime(ticks - 324000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 623355264000000000L) {
        return new System.DateTime(ticks - 324000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 631047492000000000L) {
        return new System.DateTime(ticks - 288000000000L, System.DateTimeKind.Utc);
      }
      return new System.DateTime(ticks - 324000000000L, System.DateTimeKind.Utc);
    }
    /// <summary>
    /// The bound 613695420000000000 is left out because the offset is the same on both sides of it.
    /// Non-UTC input is read as local time first.
    /// </summary>
    System.DateTime ITimeConverter.GetNextDSTChange(System.DateTime current) {
      if (current.Kind != System.DateTimeKind.Utc) {
        current = ((ITimeConverter)this).LocalToUtc(current);
      }
      long ticks = current.Ticks;
      if (ticks < 603051826600000000L) {
        return new System.DateTime(603051826600000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 612564444000000000L) {
        return new System.DateTime(612564444000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 623354940000000000L) {
        return new System.DateTime(623354940000000000L, System.DateTimeKind.Utc);
      }
      if (ticks < 631047168000000000L) {
        return new System.DateTime(631047168000000000L, System.DateTimeKind.Utc);
      }
      // After the last change, this always returns this fixed instant.
      return new System.DateTime(642814812000000000L, System.DateTimeKind.Utc);
    }
    private readonly object _lockUtcObj = new object();
    private System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> _utcThresholds;
    System.Collections.Generic.IReadOnlyList<DorroRio.ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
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
    /// Entry seconds convert to ticks the same way as in Converter114. For example, 2240494660 s +
    /// 58064688000 s = 60305182660 s, which is the first UtcToLocal bound.
    /// </summary>
    private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeUtcThresholds() {
      System.Collections.Generic.List<DorroRio.ITimeZoneThreshold> list = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
      System.Collections.Generic.List<DorroRio.ITimeZoneOffset> list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(30140, "LMT"));
      DorroRio.ITimeZoneThreshold item = new DorroRio.TimeZone.TimeZoneThreshold(2240494660L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(28800, "TLT-8"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3191756400L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3304854000L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "TLT-9"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(4270806000L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(28800, "WITA-8"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(5040028800L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "TLT-9"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(6216793200L, list2);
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
    private static System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold> InitializeLocalThresholds() {
      System.Collections.Generic.List<DorroRio.ITimeZoneThreshold> list = new System.Collections.Generic.List<DorroRio.ITimeZoneThreshold>();
      System.Collections.Generic.List<DorroRio.ITimeZoneOffset> list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(30140, "LMT"));
      DorroRio.ITimeZoneThreshold item = new DorroRio.TimeZone.TimeZoneThreshold(2240523460L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(28800, "TLT-8"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3191788800L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "JST-9"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(3304886400L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "TLT-9"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(4270834800L, list2);
      list.Add(item);
      // The clock moves back from 32400 s to 28800 s at UTC 4270806000, so local 4270834800 up to
      // 4270838400 repeats. Both offsets are listed, the earlier one first.
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "TLT-9"));
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(28800, "WITA-8"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(4270838400L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(28800, "WITA-8"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(5040061200L, list2);
      list.Add(item);
      list2 = new System.Collections.Generic.List<DorroRio.ITimeZoneOffset>();
      list2.Add(new DorroRio.TimeZone.TimeZoneOffset(32400, "TLT-9"));
      item = new DorroRio.TimeZone.TimeZoneThreshold(6216825600L, list2);
      list.Add(item);
      return new System.Collections.ObjectModel.ReadOnlyCollection<DorroRio.ITimeZoneThreshold>(list);
    }
    private readonly object _lockInfoObj = new object();
    private DorroRio.TimeZone.TimeZoneThresholdInfo _infoObj;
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
        return "115";
      }
    }
    public string TimeZoneName {
      get {
        return "Asia/Dili";
      }
    }
  }
}
