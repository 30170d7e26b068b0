/*
 * Converts between UTC and the zone's local wall time using one fixed offset per period: the
 * 24124-second mean-time offset before the second change point and the 25200-second standard
 * offset from it on. UtcToLocal picks the period by comparing UTC ticks with the UTC change
 * constants, while LocalToUtc compares local ticks with the matching local constants. The same
 * periods are also exposed as threshold tables in seconds, each built once on first request under
 * its own lock, and a threshold info object is created lazily from this provider.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorroRio.TimeZone {
        internal sealed class Converter142 : ITimeConverter, ITimeZoneThresholdInfoProvider
        {
            private const long FirstUtcChangeTicks = 592954318760000000L;
            private const long SecondUtcChangeTicks = 605655118760000000L;
            /// <summary>
            /// Each local change is its UTC change shifted by an offset: 592954560000000000 -
            /// 592954318760000000 = 241240000000, the mean offset, and 605655370760000000 -
            /// 605655118760000000 = 252000000000, the standard offset.
            /// </summary>
            private const long FirstLocalChangeTicks = 592954560000000000L;
            private const long SecondLocalChangeTicks = 605655370760000000L;
            private const long LastChangeTicks = 642814884000000000L;
            /// <summary>
            /// 24124 seconds in ticks (24124 × 10,000,000), matching the 6:42:04 offset in the
            /// tables below; StandardOffsetTicks is likewise 25200 seconds.
            /// </summary>
            private const long MeanTimeOffsetTicks = 241240000000L;
            private const long StandardOffsetTicks = 252000000000L;
            private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
            private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
            private readonly object _lockUtcObj = new object();
            private readonly object _lockLocalObj = new object();
            private TimeZoneThresholdInfo _infoObj;
            private readonly object _lockInfoObj = new object();
            public string TimeZoneId { get { return "142"; } }
            public string TimeZoneName { get { return "Asia/Vientiane"; } }
            /// <summary>
            /// Both branches before SecondUtcChangeTicks add the mean offset, so crossing the first
            /// change point does not alter the result; output is marked Unspecified since it is
            /// wall time rather than UTC.
            /// </summary>
            private DateTime UtcToLocal(DateTime utc) {
                long ticks = utc.Ticks;
                if (ticks < FirstUtcChangeTicks) {
                    return new DateTime(ticks + MeanTimeOffsetTicks, DateTimeKind.Unspecified);
                }
                if (ticks < SecondUtcChangeTicks) {
                    return new DateTime(ticks + MeanTimeOffsetTicks, DateTimeKind.Unspecified);
                }
                return new DateTime(ticks + StandardOffsetTicks, DateTimeKind.Unspecified);
            }
            private DateTime LocalToUtc(DateTime local) {
                long ticks = local.Ticks;
                if (ticks < FirstLocalChangeTicks) {
                    // Clamped at zero because DateTime rejects negative ticks, so a local tick
                    // count below 241240000000 maps to tick 0 instead of throwing.
                    return new DateTime(Math.Max(ticks - MeanTimeOffsetTicks, 0L), DateTimeKind.Utc);
                }
                // Local ticks from 605655360000000000 (the second UTC change plus the mean offset)
                // up to SecondLocalChangeTicks are never produced by UtcToLocal; this branch still
                // subtracts the mean offset, giving a UTC value at or past SecondUtcChangeTicks.
                if (ticks < SecondLocalChangeTicks) {
                    return new DateTime(ticks - MeanTimeOffsetTicks, DateTimeKind.Utc);
                }
                return new DateTime(ticks - StandardOffsetTicks, DateTimeKind.Utc);
            }
            DateTime ITimeConverter.UtcToLocal(DateTime utc) {
                return UtcToLocal(utc);
            }
            DateTime ITimeConverter.LocalToUtc(DateTime local) {
                return LocalToUtc(local);
            }
            /// <summary>
            /// Local and Unspecified inputs are read as this zone's wall time and converted first.
            /// Every instant before SecondUtcChangeTicks, including those before the first change,
            /// yields SecondUtcChangeTicks; every later one, including instants after
            /// LastChangeTicks, yields LastChangeTicks.
            /// </summary>
            private DateTime GetNextDSTChange(DateTime current) {
                if (current.Kind != DateTimeKind.Utc) { current = LocalToUtc(current); }
                long ticks = current.Ticks;
                if (ticks < SecondUtcChangeTicks) {
                    return new DateTime(SecondUtcChangeTicks, DateTimeKind.Utc);
                } else {
                    return new DateTime(LastChangeTicks, DateTimeKind.Utc);
                }
            }
            DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
                return GetNextDSTChange(current);
            }
            /// <summary>
            /// Double-checked lazy initialization: the unlocked check skips the lock once the table
            /// exists, and the second check under the lock stops two racing first calls from both
            /// building it.
            /// </summary>
            IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
                if (_utcThresholds == null) {
                    lock (_lockUtcObj) {
                        if (_utcThresholds == null) {
                            _utcThresholds = InitializeUtcThresholds();
                        }
                    }
                }
                return _utcThresholds;
            }
            /// <summary>
            /// Thresholds are seconds counts in ascending order, each carrying a single offset in
            /// seconds; each is 24124 or 25200 below its counterpart in the local table.
            /// </summary>
            private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
                List<ITimeZoneThreshold> tbl = new List<ITimeZoneThreshold>();
                var rows = new List<ITimeZoneOffset>();
                rows.Add(new TimeZoneOffset(24124, "LMT"));   // Local Mean Time - UTC+6:42:04
                ITimeZoneThreshold thrshld = new TimeZoneThreshold(1230743876L, rows);
                tbl.Add(thrshld);
                rows = new List<ITimeZoneOffset>();
                rows.Add(new TimeZoneOffset(24124, "BMT"));   // UTC+6:42:04
                thrshld = new TimeZoneThreshold(2500823876L, rows);
                tbl.Add(thrshld);
                rows = new List<ITimeZoneOffset>();
                rows.Add(new TimeZoneOffset(25200, "ICT-7"));   // Indochina Time - UTC+7:00
                thrshld = new TimeZoneThreshold(6216800400L, rows);
                tbl.Add(thrshld);
                return new ReadOnlyCollection<ITimeZoneThreshold>(tbl);
            }
            IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
                if (_localThresholds == null) {
                    lock (_lockLocalObj) {
                        if (_localThresholds == null) {
                            _localThresholds = InitializeLocalThresholds();
                        }
                    }
                }
                return _localThresholds;
            }
            /// <summary>
            /// Same three rows as the UTC table with each threshold moved forward by an offset:
            /// 1230743876 + 24124 = 1230768000 for the first, then 25200 for the other two, e.g.
            /// 2500823876 + 25200 = 2500849076.
            /// </summary>
            private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
                List<ITimeZoneThreshold> tbl = new List<ITimeZoneThreshold>();
                var rows = new List<ITimeZoneOffset>();
                rows.Add(new TimeZoneOffset(24124, "LMT"));   // Local Mean Time - UTC+6:42:04
                ITimeZoneThreshold thrshld = new TimeZoneThreshold(1230768000L, rows);
                tbl.Add(thrshld);
                rows = new List<ITimeZoneOffset>();
                rows.Add(new TimeZoneOffset(24124, "BMT"));   // UTC+6:42:04
                thrshld = new TimeZoneThreshold(2500849076L, rows);
                tbl.Add(thrshld);
                rows = new List<ITimeZoneOffset>();
                rows.Add(new TimeZoneOffset(25200, "ICT-7"));   // Indochina Time - UTC+7:00
                thrshld = new TimeZoneThreshold(6216825600L, rows);
                tbl.Add(thrshld);
                return new ReadOnlyCollection<ITimeZoneThreshold>(tbl);
            }
            TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
                get {
                    if (_infoObj == null) {
                        lock (_lockInfoObj) {
                            if (_infoObj == null) {
                                // Built lazily from this provider with the same double-checked
                                // pattern as the tables, under its own lock.
                                _infoObj = new TimeZoneThresholdInfo(this);
                            }
                        }
                    }
                    return _infoObj;
                }
            }
        }
    }
