/*
 * Converts instants between UTC and this zone's local time using hard-coded tick boundaries and
 * three fixed offsets, and exposes the same boundaries as threshold lists. UtcToLocal and
 * LocalToUtc each run nested ascending comparisons on DateTime.Ticks and then add or subtract the
 * offset for the range that matched. GetNextDSTChange returns the UTC boundary that follows an
 * instant, and it first converts any non-UTC input through LocalToUtc. InitializeUtcThresholds and
 * InitializeLocalThresholds state the same boundaries in seconds, and in the local list the hours
 * that occur twice carry two offsets. Both lists and the ThresholdInfo object are built on first
 * request under separate locks, then cached per instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using DorroRio;

namespace DorroRio.TimeZone {
    /// <summary>
    /// Holds no per-call state. The only mutable fields are the three lazily built caches, so one
    /// instance can serve every caller once those caches exist.
    /// </summary>
    internal sealed class Converter198 : ITimeConverter, ITimeZoneThresholdInfoProvider {
        /// <summary>
        /// Returns a fixed identifier string. It is never parsed or compared inside this class.
        /// </summary>
        public string TimeZoneId {
            get {
                return "198";
            }
        }

        /// <summary>
        /// Returns a fixed zone name. None of the conversion code reads it.
        /// </summary>
        public string TimeZoneName {
            get {
                return "Australia/Eucla";
            }
        }

        /// <summary>
        /// Ignores the input's Kind and treats its ticks as UTC. It returns an Unspecified DateTime
        /// shifted by 309280000000, 315000000000 or 351000000000 ticks, which are 30928, 31500 and
        /// 35100 seconds, the same offsets the threshold lists pair with LMT, ACWST-8T and
        /// ACWDT-9T.
        /// </summary>
        DateTime ITimeConverter.UtcToLocal(DateTime utc) {
            // Each boundary below is a UTC tick count. An instant exactly on a boundary falls into
            // the later range, because every test is a strict less-than.
            Int64 ticks = utc.Ticks;
            // Splits the ascending boundary table into two halves. The result is the same as
            // scanning every boundary in order, but fewer comparisons are needed.
            if(ticks < 622876365000000000L) {
                // Worked example: ticks 600000000000000000 is not below 597976682720000000 but is
                // below 604630341000000000. The next branch therefore adds 315000000000 and
                // returns 600000315000000000.
                if(ticks < 597976682720000000L) {
                    return new DateTime(ticks + 309280000000L, DateTimeKind.Unspecified);
                } else if(ticks < 604630341000000000L) {
                    return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                } else if(ticks < 604702089000000000L) {
                    return new DateTime(ticks + 351000000000L, DateTimeKind.Unspecified);
                } else if(ticks < 612519597000000000L) {
                    return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                } else if(ticks < 612594729000000000L) {
                    return new DateTime(ticks + 351000000000L, DateTimeKind.Unspecified);
                } else if(ticks < 612752013000000000L) {
                    return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                } else if(ticks < 612909225000000000L) {
                    return new DateTime(ticks + 351000000000L, DateTimeKind.Unspecified);
                } else if(ticks < 612991269000000000L) {
                    return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                } else {
                    // The branch above and this one apply the same 315000000000 offset, so the
                    // boundary between them leaves the result unchanged.
                    return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                }
            } else {
                // Later half of the table. Each pair of branches here alternates between the
                // 351000000000 and 315000000000 offsets at the UTC boundaries that
                // GetNextDSTChange also returns.
                if(ticks < 633605517000000000L) {
                    if(ticks < 622985229000000000L) {
                        return new DateTime(ticks + 351000000000L, DateTimeKind.Unspecified);
                    } else if(ticks < 625718925000000000L) {
                        return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                    } else if(ticks < 625827789000000000L) {
                        return new DateTime(ticks + 351000000000L, DateTimeKind.Unspecified);
                    } else if(ticks < 628259085000000000L) {
                        return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                    } else if(ticks < 628349805000000000L) {
                        return new DateTime(ticks + 351000000000L, DateTimeKind.Unspecified);
                    } else if(ticks < 633006765000000000L) {
                        return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                    } else if(ticks < 633103533000000000L) {
                        return new DateTime(ticks + 351000000000L, DateTimeKind.Unspecified);
                    } else if(ticks < 633291021000000000L) {
                        return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                    } else if(ticks < 633424077000000000L) {
                        return new DateTime(ticks + 351000000000L, DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                    }
                } else {
                    // Last boundary this method tests. Every later instant gets the 315000000000
                    // offset, matching the final ACWST-8T entry of the UTC threshold list.
                    if(ticks < 633738573000000000L) {
                        return new DateTime(ticks + 351000000000L, DateTimeKind.Unspecified);
                    } else {
                        return new DateTime(ticks + 315000000000L, DateTimeKind.Unspecified);
                    }
                }
            }
        }

        /// <summary>
        /// Treats the input ticks as local wall time whatever its Kind, and returns a Utc DateTime.
        /// Each local boundary is a UTC boundary plus the offset in force on one side of it, so
        /// that local and UTC ranges line up.
        /// </summary>
        DateTime ITimeConverter.LocalToUtc(DateTime local) {
            Int64 ticks = local.Ticks;
            // Outer test splits the local boundary table to shorten the search. Results match a
            // single ascending scan.
            if(ticks < 612909576000000000L) {
                // The first range uses the 309280000000 offset. Math.Max clamps the result at 0
                // because the DateTime constructor throws on negative ticks. For example, local
                // ticks 100000000000 become DateTime.MinValue with Kind Utc.
                if(ticks < 597976997720000000L) {
                    return new DateTime(Math.Max(ticks - 309280000000L, 0L), DateTimeKind.Utc);
                } else if(ticks < 604630692000000000L) {
                    return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                } else if(ticks < 604702404000000000L) {
                    // This range and the next use the same 351000000000 offset. The next one,
                    // 36000000000 ticks long, covers the local hour that occurs twice when the
                    // offset drops. Those times resolve to the earlier 351000000000 reading, the
                    // first offset the local threshold list gives for that hour.
                    return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                } else if(ticks < 604702440000000000L) {
                    // Worked example: local ticks 604702420000000000 land here, and subtracting
                    // 351000000000 gives 604702069000000000. That UTC value is below the UTC
                    // boundary 604702089000000000, so UtcToLocal adds 351000000000 back and
                    // returns the same local value.
                    return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                } else if(ticks < 612519948000000000L) {
                    // Local times skipped when the offset rises fall below the next boundary and
                    // are converted with the 315000000000 offset. For example, a local time 1800
                    // seconds into the gap maps to a UTC instant before that boundary.
                    return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                } else if(ticks < 612595044000000000L) {
                    return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                } else if(ticks < 612595080000000000L) {
                    return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                } else if(ticks < 612752364000000000L) {
                    return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                } else {
                    // Covers local times from 612752364000000000 up to the split point, including
                    // the repeated hour that ends at 612909576000000000. All of them subtract
                    // 351000000000.
                    return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                }
            } else {
                // Upper half of the local table. The same pattern repeats here: a 351000000000
                // range, a 36000000000-tick repeated-hour range at the same offset, then a
                // 315000000000 range.
                if(ticks < 628350120000000000L) {
                    if(ticks < 612991584000000000L) {
                        // This branch and the next two all subtract 315000000000, so local
                        // instants anywhere between 612909576000000000 and 622876716000000000
                        // convert identically.
                        return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                    } else if(ticks < 622618272000000000L) {
                        return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                    } else if(ticks < 622876716000000000L) {
                        return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                    } else if(ticks < 622985544000000000L) {
                        return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                    } else if(ticks < 622985580000000000L) {
                        return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                    } else if(ticks < 625719276000000000L) {
                        return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                    } else if(ticks < 625828104000000000L) {
                        return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                    } else if(ticks < 625828140000000000L) {
                        return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                    } else if(ticks < 628259436000000000L) {
                        return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                    } else {
                        return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                    }
                } else {
                    // 633738924000000000 is the UTC boundary 633738573000000000 plus 351000000000,
                    // the local end of the last 351000000000 range.
                    if(ticks < 633738924000000000L) {
                        if(ticks < 628350156000000000L) {
                            return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                        } else if(ticks < 633007116000000000L) {
                            return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                        } else if(ticks < 633103848000000000L) {
                            return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                        } else if(ticks < 633103884000000000L) {
                            return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                        } else if(ticks < 633291372000000000L) {
                            return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                        } else if(ticks < 633424392000000000L) {
                            return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                        } else if(ticks < 633424428000000000L) {
                            return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                        } else if(ticks < 633605868000000000L) {
                            return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                        } else {
                            return new DateTime(ticks - 351000000000L, DateTimeKind.Utc);
                        }
                    } else {
                        // Every local time past the last local boundary subtracts 315000000000.
                        return new DateTime(ticks - 315000000000L, DateTimeKind.Utc);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first UTC boundary strictly after the instant, with Kind Utc. An instant
        /// exactly on a boundary gets the following one.
        /// </summary>
        DateTime ITimeConverter.GetNextDSTChange(DateTime current) {
            // Unspecified and Local inputs are both read as local wall time of this zone, not of
            // the machine, and converted through LocalToUtc. Repeated or skipped local hours
            // therefore resolve the way that method resolves them.
            if(current.Kind != DateTimeKind.Utc) {
                current = ((ITimeConverter)this).LocalToUtc(current);
            }
            Int64 ticks = current.Ticks;
            // Boundaries here are the UTC change points that UtcToLocal tests, plus
            // 622876365000000000. Boundaries where UtcToLocal applies the same offset on both
            // sides, such as 612991269000000000, are not returned.
            if(ticks < 625718925000000000L) {
                if(ticks < 597976682720000000L) {
                    return new DateTime(597976682720000000L, DateTimeKind.Utc);
                } else if(ticks < 604630341000000000L) {
                    return new DateTime(604630341000000000L, DateTimeKind.Utc);
                } else if(ticks < 604702089000000000L) {
                    return new DateTime(604702089000000000L, DateTimeKind.Utc);
                } else if(ticks < 612519597000000000L) {
                    return new DateTime(612519597000000000L, DateTimeKind.Utc);
                } else if(ticks < 612594729000000000L) {
                    return new DateTime(612594729000000000L, DateTimeKind.Utc);
                } else if(ticks < 612752013000000000L) {
                    return new DateTime(612752013000000000L, DateTimeKind.Utc);
                } else if(ticks < 612909225000000000L) {
                    return new DateTime(612909225000000000L, DateTimeKind.Utc);
                } else if(ticks < 622876365000000000L) {
                    return new DateTime(622876365000000000L, DateTimeKind.Utc);
                } else if(ticks < 622985229000000000L) {
                    return new DateTime(622985229000000000L, DateTimeKind.Utc);
                } else {
                    return new DateTime(625718925000000000L, DateTimeKind.Utc);
                }
            } else {
                if(ticks < 625827789000000000L) {
                    return new DateTime(625827789000000000L, DateTimeKind.Utc);
                } else if(ticks < 628259085000000000L) {
                    return new DateTime(628259085000000000L, DateTimeKind.Utc);
                } else if(ticks < 628349805000000000L) {
                    return new DateTime(628349805000000000L, DateTimeKind.Utc);
                } else if(ticks < 633006765000000000L) {
                    return new DateTime(633006765000000000L, DateTimeKind.Utc);
                } else if(ticks < 633103533000000000L) {
                    return new DateTime(633103533000000000L, DateTimeKind.Utc);
                } else if(ticks < 633291021000000000L) {
                    return new DateTime(633291021000000000L, DateTimeKind.Utc);
                } else if(ticks < 633424077000000000L) {
                    return new DateTime(633424077000000000L, DateTimeKind.Utc);
                } else if(ticks < 633605517000000000L) {
                    return new DateTime(633605517000000000L, DateTimeKind.Utc);
                } else if(ticks < 633738573000000000L) {
                    return new DateTime(633738573000000000L, DateTimeKind.Utc);
                } else {
                    // Every instant at or past 633738573000000000 maps to 642814821000000000. That
                    // value equals the last UTC threshold, 6216794100 seconds, plus the
                    // 58064688000-second gap between threshold seconds and DateTime ticks divided
                    // by 10000000.
                    return new DateTime(642814821000000000L, DateTimeKind.Utc);
                }
            }
        }

        /// <summary>
        /// Guards only the first build of _utcThresholds. It is separate from the other two locks,
        /// so building one cache never waits on another.
        /// </summary>
        private readonly object _lockUtcObj = new object();
        /// <summary>
        /// Null until the first GetUtcThresholds call. After that it holds the read-only list for
        /// the instance's lifetime.
        /// </summary>
        private IReadOnlyList<ITimeZoneThreshold> _utcThresholds;
        /// <summary>
        /// Double-checked lazy initialization: callers after the first return the cached list
        /// without taking the lock.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetUtcThresholds() {
            if(_utcThresholds == null) {
                lock(_lockUtcObj) {
                    // The second null test stops a thread that waited on the lock from building
                    // the list again after another thread already stored it.
                    if(_utcThresholds == null) {
                        _utcThresholds = InitializeUtcThresholds();
                    }
                }
            }
            return _utcThresholds;
        }

        /// <summary>
        /// Builds the UTC boundaries in ascending seconds. Each entry pairs a boundary with the
        /// offset applied to instants before it, matching UtcToLocal's branches. Adding 58064688000
        /// to a value and multiplying by 10000000 gives the tick boundary used there, for example
        /// 1732980272 becomes 597976682720000000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeUtcThresholds() {
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            // 30928 seconds is the 309280000000-tick offset that UtcToLocal applies below its
            // first boundary.
            offsets.Add(new TimeZoneOffset(30928, "LMT"));
            threshold = new TimeZoneThreshold(1732980272L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(2398346100L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(2405520900L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(3187271700L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(3194784900L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(3210513300L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(3226234500L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(3234438900L, offsets);
            thresholdList.Add(threshold);

            // Consecutive entries may carry the same offset, as this one and its neighbours do.
            // Such a boundary marks no change in the offset UtcToLocal applies.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4197107700L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4222948500L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(4233834900L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4507204500L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(4518090900L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4761220500L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(4770292500L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(5235988500L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(5245665300L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(5264414100L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(5277719700L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(5295863700L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(5309169300L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(6216794100L, offsets);
            thresholdList.Add(threshold);

            // Wrapped as a ReadOnlyCollection, so callers sharing the cached list through the
            // interface cannot add or remove entries.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholdList);
        }

        /// <summary>
        /// Lock for the first build of _localThresholds only.
        /// </summary>
        private readonly object _lockLocalObj = new object();
        private IReadOnlyList<ITimeZoneThreshold> _localThresholds;
        /// <summary>
        /// Same double-checked caching as GetUtcThresholds, applied to the local boundary list.
        /// </summary>
        IReadOnlyList<ITimeZoneThreshold> ITimeZoneThresholdInfoProvider.GetLocalThresholds() {
            if(_localThresholds == null) {
                lock(_lockLocalObj) {
                    if(_localThresholds == null) {
                        _localThresholds = InitializeLocalThresholds();
                    }
                }
            }
            return _localThresholds;
        }

        /// <summary>
        /// Builds local wall-clock boundaries in seconds. Each is the matching UTC boundary plus
        /// the offset on one side. Adding 58064688000 and multiplying by 10000000 gives
        /// LocalToUtc's tick boundaries, for example 1733011772 becomes 597976997720000000.
        /// </summary>
        private static ReadOnlyCollection<ITimeZoneThreshold> InitializeLocalThresholds() {
            List<ITimeZoneThreshold> thresholdList = new List<ITimeZoneThreshold>();
            List<ITimeZoneOffset> offsets;
            ITimeZoneThreshold threshold;

            offsets = new List<ITimeZoneOffset>();
            // 1733011772 is the UTC threshold 1732980272 plus the 30928-second offset in force
            // before it.
            offsets.Add(new TimeZoneOffset(30928, "LMT"));
            threshold = new TimeZoneThreshold(1733011772L, offsets);
            thresholdList.Add(threshold);

            // 2398381200 is the UTC threshold 2398346100 plus 35100, the offset after the change.
            // The 3600 seconds before it are the local times that are skipped, and they stay under
            // the 31500 offset here.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(2398381200L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(2405552400L, offsets);
            thresholdList.Add(threshold);

            // Entries with two offsets mark the 3600-second span where a local time occurs under
            // both offsets: 2405520900 plus 31500 up to 2405520900 plus 35100. The 35100 offset
            // comes first, the one LocalToUtc applies.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(2405556000L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(3187306800L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(3194816400L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(3194820000L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(3210548400L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(3226266000L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(3226269600L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(3234470400L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4197139200L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4222983600L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(4233866400L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4233870000L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4507239600L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(4518122400L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4518126000L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4761255600L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(4770324000L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(4770327600L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(5236023600L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(5245696800L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(5245700400L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(5264449200L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(5277751200L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(5277754800L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(5295898800L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            threshold = new TimeZoneThreshold(5309200800L, offsets);
            thresholdList.Add(threshold);

            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(35100, "ACWDT-9T"));
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(5309204400L, offsets);
            thresholdList.Add(threshold);

            // Last local boundary: the UTC threshold 6216794100 plus 31500. It has no matching
            // branch in LocalToUtc because the offset is the same on both sides.
            offsets = new List<ITimeZoneOffset>();
            offsets.Add(new TimeZoneOffset(31500, "ACWST-8T"));
            threshold = new TimeZoneThreshold(6216825600L, offsets);
            thresholdList.Add(threshold);

            // Read-only wrapper, like the UTC list, because the cached instance is handed to every
            // caller.
            return new ReadOnlyCollection<ITimeZoneThreshold>(thresholdList);
        }

        /// <summary>
        /// Lock for the one-time construction of _infoObj, separate from the two list locks.
        /// </summary>
        private readonly object _lockInfoObj = new object();
        private TimeZoneThresholdInfo _infoObj;
        /// <summary>
        /// Builds the info object on first access and returns that same object afterwards, using
        /// the same double-checked pattern as the threshold getters.
        /// </summary>
        TimeZoneThresholdInfo ITimeZoneThresholdInfoProvider.ThresholdInfo {
            get {
                if(_infoObj == null) {
                    lock(_lockInfoObj) {
                        if(_infoObj == null) {
                            // Receives this converter itself, so the info object can reach the
                            // threshold getters and conversion methods shown above.
                            _infoObj = new TimeZoneThresholdInfo(this);
                        }
                    }
                }
                return _infoObj;
            }
        }
    }
}
